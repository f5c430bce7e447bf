/*
 * Widget depths of the boss health bar's two layer sprites: the next layer is drawn under the
 * current fill.
 */
public enum HPBarPanelDepth
{
    BackgroundSprite = 2,
    ForegroundSprite = 3,
}
