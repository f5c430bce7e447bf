//福利界面打开方式枚举
public enum eWelfareOpenType
{
    /// <summary>
    /// Implicit values from 0, so declaration order fixes each number in both enums.
    /// </summary>
    Welfare,
    UserCenter,
    Login

}

//福利界面状态枚举
public enum eWelfareStateType
{
    Main,
    BindPhone,
    BindWQQ,
    Auth,
    TakeAward

}
