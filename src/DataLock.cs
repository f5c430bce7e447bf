/*
 * Masks the numbers that the tables written in code (ConfigElfSkin, ConfigHome, ConfigSkill, ...)
 * keep in memory, so a memory scanner can't find a known value in them. A table stores
 * getintLockedValue(x) in its private field and answers getintUnLockedValue(field) on every read;
 * floats likewise. Both pairs are exact inverses for every value, so what is stored reads back
 * unchanged. The keys are drawn once per run: masked values live only in memory and are never
 * written out (serializers and save files go through the properties, which unlock).
 */
using System;

public class DataLock
{
    // Created by the type initializer, so it is ready before the first table's static
    // constructor asks for it, whatever thread touches it first.
    private static readonly DataLock s_instance = new DataLock();

    public static DataLock Instance
    {
        get { return s_instance; }
    }

    /// <summary>
    /// Only the 23 mantissa bits of a float are masked, so sign and exponent stay as they were.
    /// </summary>
    private const int FloatMantissaMask = 0x007FFFFF;
    private const int FloatExponentMask = 0x7F800000;

    private readonly int m_iIntKey;
    private readonly int m_iFloatKey;

    private DataLock()
    {
        Random random = new Random();
        // Never 0, so no value is stored as itself.
        m_iIntKey = random.Next(1, int.MaxValue);
        m_iFloatKey = random.Next(1, FloatMantissaMask + 1);
    }

    public int getintLockedValue(int value)
    {
        return value ^ m_iIntKey;
    }

    public int getintUnLockedValue(int value)
    {
        // XOR is its own inverse, so every int, the key included, reads back as stored.
        return value ^ m_iIntKey;
    }

    public float getfloatLockedValue(float value)
    {
        return MaskFloat(value);
    }

    public float getfloatUnLockedValue(float value)
    {
        return MaskFloat(value);
    }

    /// <summary>
    /// Flips the key's bits in the mantissa of a normal number. The exponent is kept, so a normal
    /// number stays a normal number of the same size (never NaN, infinity or a denormal), and the
    /// same call undoes it bit for bit. Zero, denormals, infinities and NaN have no room for that
    /// and are stored as they are, which the same test on the way back recognises.
    /// </summary>
    private float MaskFloat(float value)
    {
        int bits = BitConverter.SingleToInt32Bits(value);
        int exponent = bits & FloatExponentMask;
        if (exponent == 0 || exponent == FloatExponentMask)
        {
            return value;
        }
        return BitConverter.Int32BitsToSingle(bits ^ m_iFloatKey);
    }
}
