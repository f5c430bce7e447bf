/*
 * Extends IProtoSerializer with type-level hooks: checking whether callbacks of a
 * TypeModel.CallbackType exist, whether an instance can be created and creating one from a
 * ProtoReader, and running a callback on a value with a SerializationContext.
 */
using ProtoBuf.Meta;

namespace ProtoBuf.Serializers
{
    internal interface IProtoTypeSerializer : IProtoSerializer
    {
        bool HasCallbacks(TypeModel.CallbackType callbackType);
        bool CanCreateInstance();
        object CreateInstance(ProtoReader source);
        void Callback(object value, TypeModel.CallbackType callbackType, SerializationContext context);
    }
}
