using System.IO;

namespace ProtoBuf
{
    /// <summary>
    /// Provides storage and data-access for additional fields against
    /// a serializable object. The main serializer interacts with the storage via <b>IExtension</b>; the
    /// object model API can use the storage via <see cref="ProtoBuf.Extensible"/>
    /// </summary>
    public interface IExtension
    {
        /// <summary>
        /// Requests a stream into which new data can be saved; the implementing class must also
        /// ensure that existing data is emitted if appropriate. When no more data is written,
        /// the <b>TStream</b> is closed.
        /// </summary>
        Stream BeginAppend();
        /// <summary>
        /// Indicates that all data has been written, and the stream no longer needs to be exposed.
        /// This is only called if all BeginAppend was successful.
        /// </summary>
        /// <param name="stream">The stream originally exposed by BeginAppend.</param>
        /// <param name="commit">Indicates whether the append operation completed successfully.</param>
        void EndAppend(Stream stream, bool commit);
        /// <summary>
        /// Request a stream containing all the information from the sread; any new data that
        /// is subsequently written should be emitted by this stream. When no more data is
        /// required, the <b>TStream</b> is closed.
        /// </summary>
        Stream BeginQuery();

        /// <summary>
        /// Indicates that all data has been read, and the stream no longer needs to be exposed.
        /// </summary>
        /// <param name="stream">The stream originally exposed by BeginQuery.</param>
        void EndQuery(System.IO.Stream stream);
        /// <summary>
        /// Retrieve the length of the data in the current container.
        /// </summary>
        int GetLength();
    }
}
