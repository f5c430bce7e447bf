/// <summary>
/// Setting keys start at 1; Max is 5, one past the last real setting.
/// </summary>
public enum SettingType
{
    BackgroundMusic = 1,
    GameEffectsMusic,
    WeatherFX,
    HQGraphic,
    Max,
}
