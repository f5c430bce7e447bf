namespace ProtoBuf.Meta
{
    /// <summary>
    /// This event is signalled when a monitor lock in the library is
    /// detected to have been contented.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="args">The <see cref="ProtoBuf.Meta.LockContentedEventArgs"/> instance containing the event data.</param>
    public delegate void LockContentedEventHandler(object sender, LockContentedEventArgs args);
}
