/*
 * A float kept masked in memory: its 32 bits are XOR-masked, so the plain number never sits in the
 * object and every float (fractions included) reads back exactly as stored. OnChange is raised
 * with the new value whenever a write changes it.
 */
using System;

public class VarFloat
{
    private const int MASK = 0x2E6B71D5;

    private int m_masked;

    public event Action<float> OnChange;

    public VarFloat() : this(0f)
    {
    }

    public VarFloat(float value)
    {
        m_masked = Mask(value);
    }

    public float Value
    {
        get { return Unmask(m_masked); }
        set
        {
            float old = Unmask(m_masked);
            m_masked = Mask(value);
            if (old != value && OnChange != null)
            {
                OnChange(value);
            }
        }
    }

    private static int Mask(float value)
    {
        return BitConverter.SingleToInt32Bits(value) ^ MASK;
    }

    private static float Unmask(int masked)
    {
        return BitConverter.Int32BitsToSingle(masked ^ MASK);
    }
}
