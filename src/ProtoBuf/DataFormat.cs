namespace ProtoBuf
{
    /// <summary>
    /// Indicates the underlying format used when storing data.
    /// </summary>
    public enum DataFormat
    {
        /// <summary>
        /// Uses the default encoding for the data-type.
        /// </summary>
        Default = 0,
        /// <summary>
        /// When applied to signed integer-based data (including Decimal), this
        /// indicates that zigzag variant encoding will be used. This means that values
        /// with a small magnitude (positive or negative) will be stored effeciently.
        /// Greater magnitude values: orders more expensive to store.
        /// </summary>
        ZigZag = 1,
        /// <summary>
        /// When applied to signed or unsigned integer-based data (including Decimal), this indicates that
        /// fixed-length encoding should be used, which can be useful for high magnitude data.
        /// </summary>
        FixedSize = 3,
        /// <summary>
        /// When applied to signed integer-based data (including Decimal), this
        /// indicates that twos-complement variant encoding will be used. This means that values
        /// with a small magnitude (positive or negative) will be stored effeciently, unless they
        /// are negative, in which revert to a fixed 10 bytes.
        /// </summary>
        TwosComplement = 2,
        /// <summary>
        /// Indicates that a group of messages is being stored
        /// </summary>
        Group = 4
    }
}
