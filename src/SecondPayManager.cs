/*
 * Counts the shop purchases the player has started (Add) and is paused while a payment is in
 * progress, so that nothing it drives runs in the middle of a store transaction. It sits on a scene
 * object and is reached through SingletonOnAwake<SecondPayManager>.Instance.
 */
public class SecondPayManager : SingletonOnAwake<SecondPayManager>
{
    private bool m_bPaused;
    private int m_iPayCount;

    public void Pause(bool pause)
    {
        m_bPaused = pause;
    }

    /// <summary>
    /// One more purchase has finished, whatever its result.
    /// </summary>
    public void Add()
    {
        m_iPayCount++;
    }
}
