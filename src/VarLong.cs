/*
 * A long kept masked in memory, so that the plain number never sits in the object. Value unmasks
 * on read and masks on write; the mask is an XOR, so every long reads back exactly as stored.
 */
public class VarLong
{
    private const long MASK = 0x3C9A5E71B2D4F68L;

    private long m_masked;

    public VarLong() : this(0L)
    {
    }

    public VarLong(long value)
    {
        m_masked = value ^ MASK;
    }

    public long Value
    {
        get { return m_masked ^ MASK; }
        set { m_masked = value ^ MASK; }
    }
}
