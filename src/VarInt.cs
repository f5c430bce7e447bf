/*
 * An int kept masked in memory, so that the plain number never sits in the object. Value unmasks
 * on read and masks on write; the mask is an XOR, so every int reads back exactly as stored.
 * OnChange is raised with the new value whenever a write changes it.
 */
using System;

public class VarInt
{
    private const int MASK = 0x5A3C96E1;

    private int m_masked;

    public event Action<int> OnChange;

    public VarInt() : this(0)
    {
    }

    public VarInt(int value)
    {
        m_masked = value ^ MASK;
    }

    public int Value
    {
        get { return m_masked ^ MASK; }
        set
        {
            int old = m_masked ^ MASK;
            m_masked = value ^ MASK;
            if (old != value && OnChange != null)
            {
                OnChange(value);
            }
        }
    }
}
