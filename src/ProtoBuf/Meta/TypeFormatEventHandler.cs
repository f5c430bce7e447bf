namespace ProtoBuf.Meta
{
   /// <summary>
   /// Called when a type-name is being requested, to obtain the string representation of the type.
   /// </summary>
   /// <param name="sender">The source of the event.</param>
   /// <param name="args">Additional event data.</param>
   public delegate void TypeFormatEventHandler(object sender, TypeFormatEventArgs args);
}
