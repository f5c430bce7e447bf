namespace ProtoBuf
{
    /// <summary>
    /// Intended to be used with IncludeGetSetAttribute, but can be used independently
    /// </summary>
    internal enum TimeSpanScale
    {
        /// <summary>
        /// Indicates that the TimeSpan contains only integer numbers of days,
        /// and should be interpreted as such
        /// </summary>
        Days = 0,
        /// <summary>
        /// Indicates that the TimeSpan is to be processed in terms of hours
        /// </summary>
        Hours = 1,
        /// <summary>
        /// Indicates that the TimeSpan is to be processed in terms of minutes
        /// </summary>
        Minutes = 2,
        /// <summary>
        /// Indicates that the TimeSpan is to be processed in terms of seconds
        /// </summary>
        Seconds = 3,
        /// <summary>
        /// Indicates that the TimeSpan is to be processed in terms of milliseconds
        /// </summary>
        Milliseconds = 4,
        /// <summary>
        /// Indicates that the TimeSpan is to be processed in terms of ticks
        /// </summary>
        Ticks = 5,
        /// <summary>
        /// Indicates that the TimeSpan is to be processed in terms of the extremes
        /// </summary>
        MinMax = 15 // this is to allow "not" tests
    }
}
