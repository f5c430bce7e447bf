/// <summary>
/// Resource kinds; None is 0 and therefore also the default value.
/// </summary>
public enum ResType
{
    None,
    Config,
    Texture_gift,
}
