/*
 * Declares a read-only Serializer property through which an implementer exposes an
 * IProtoSerializer.
 */
namespace ProtoBuf.Serializers
{
    internal interface ISerializerProxy
    {
        IProtoSerializer Serializer { get; }
    }
}
