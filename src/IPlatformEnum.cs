/// <summary>
/// Groups scene transition kinds, attachment points and insert-ad kinds. The ad kinds have explicit
/// values 0 to 2, and each carries a Description string that is reachable only by reflection.
/// </summary>
public enum SceneType
{

    ToIn,

    ToOut,
    Tofeixu3

}

public enum LinkPoints
{
    top,
    bottom,
    center,
    leftHand,
    rightHand,
    leftFoot,
    rightFoot
}

public enum InsertAdType
{
    [System.ComponentModel.Description("MC4zOTE0NzQwMCAxNDUxODk_M0FEQkRG")]
    Start = 0,
    [System.ComponentModel.Description("MC45NTg5NDgwMCAxNDUxODk_M0FEQkRG")]
    Pause = 1,
    [System.ComponentModel.Description("MC4xNDUyMzcwMCAxNDUxODk_M0FEQkRG")]
    GameOver = 2,
}
