/// <summary>
/// A yes/no flag stored as a number in the config tables (ConfigShop.Discount): 1 is yes, 0 no.
/// </summary>
public enum ENUM_BOOL
{
    ENUM_BOOL_TRUE = 1,
}
