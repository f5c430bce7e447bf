namespace ProtoBuf
{
    /// <summary>
    /// Represents an extensible serializable object, where
    /// additional fields can be stored against the instance.
    /// </summary>
    public interface IExtensible
    {
        /// <summary>
        /// Retrieves the extension object for the current instance, optionally
        /// creating it if it does not already exist. To simply retrieve the
        /// existing value (or null), use <c>Extensible.GetExtensionValue</c>.
        /// </summary>
        /// <param name="createIfMissing">Whether to create a new extension
        /// object for the current instance if none already exists.</param>
        /// <returns>The extension object if it exists (or was created),
        /// or null if the extension object does not exist and createIfMissing
        /// is false.</returns>
        IExtension GetExtensionObject(bool createIfMissing);
    }
}
