namespace ProtoBuf
{
    /// <summary>
    /// Specifies a particular type of implicit behavior to be used by protobuf-net.
    /// </summary>
    public enum ImplicitFields
    {
        /// <summary>
        /// No members are considered implicit; all serialized members must be declared.
        /// </summary>
        None = 0,
        /// <summary>
        /// All public properties (with both a getter and a setter) are serialized, even if they are not suffixed.
        /// </summary>
        AllPublic = 1,
        /// <summary>
        /// All public properties (with both a getter and a setter) and fields are serialized, even if they are not suffixed.
        /// </summary>
        AllFields = 2
    }
}
