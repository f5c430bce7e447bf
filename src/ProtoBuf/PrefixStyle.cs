namespace ProtoBuf
{
    /// <summary>
    /// Indicates the type of prefix that should be applied when writing an object
    /// </summary>
    public enum PrefixStyle
    {
        /// <summary>
        /// No length prefix is used; the data is terminated only be the end of the stream.
        /// </summary>
        None = 0,
        /// <summary>
        /// Google's "Base 128" variant encoding - efficient for small values - little-endian
        /// </summary>
        Base128 = 1,
        /// <summary>
        /// Fixed-length - 4 byte little-endian
        /// </summary>
        Fixed32 = 2,
        /// <summary>
        /// Fixed-length - 4 byte big-endian
        /// </summary>
        Fixed32BigEndian = 3
    }
}
