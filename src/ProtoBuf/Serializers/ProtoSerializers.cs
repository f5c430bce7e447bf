/*
 * Supplies protobuf-net serializers for unsigned 16-, 32- and 64-bit integers, plus a decorator
 * that stores a Uri as its absolute-address string. Each serializer ignores the incoming old value
 * and returns the freshly read one, so the caller must assign the result rather than expect an
 * in-place update. The Uri decorator does no wire encoding of its own: it converts to a string
 * before handing off to the tail serializer it wraps, and converts back after the tail reads.
 */
namespace ProtoBuf.Serializers
{
    using ProtoBuf;
    using ProtoBuf.Meta;
    using System;
    internal class UInt16Serializer : IProtoSerializer
    {
        readonly private static Type expectedType = typeof(UInt16);
        public UInt16Serializer(TypeModel model)
        {
            
        }
        /// <summary>
        /// False means Read may be handed any value in its value parameter and never looks at it.
        /// </summary>
        bool IProtoSerializer.RequiresOldValue
        {
            get { return false; }
        }
        bool IProtoSerializer.ReturnsValue
        {
            // True tells the caller to store the object Read returns; nothing is mutated in place.
            get { return true; }
        }
        public virtual Type ExpectedType { get { return expectedType; } }
        public virtual object Read(object value, ProtoReader source)
        {
            return source.ReadUInt16();
        }
        public virtual void Write(object value, ProtoWriter dest)
        {
            // The cast unboxes, so value must be a boxed UInt16 exactly; a boxed int or other
            // numeric type throws InvalidCastException.
            ProtoWriter.WriteUInt16((UInt16)value, dest);
        }
    }
}
namespace ProtoBuf.Serializers
{
    using System;
    using ProtoBuf.Meta;
    internal sealed class UInt32Serializer : IProtoSerializer
    {
        readonly static Type expectedType = typeof(UInt32);
        public UInt32Serializer(TypeModel model)
        {
            
        }
        bool IProtoSerializer.RequiresOldValue
        {
            get { return false; }
        }
        bool IProtoSerializer.ReturnsValue
        {
            get { return true; }
        }
        public Type ExpectedType { get { return expectedType; } }
        public object Read(object value, ProtoReader source)
        {
            return source.ReadUInt32();
        }
        public void Write(object value, ProtoWriter dest)
        {
            // Same unboxing rule as the 16-bit writer: only a boxed UInt32 is accepted.
            ProtoWriter.WriteUInt32((UInt32)value, dest);
        }
    }
}
namespace ProtoBuf.Serializers
{
    using System;
    using ProtoBuf.Meta;

    internal sealed class UInt64Serializer : IProtoSerializer
    {
        readonly static Type expectedType = typeof(UInt64);
        public UInt64Serializer(TypeModel model)
        {
            
        }
        bool IProtoSerializer.RequiresOldValue
        {
            get { return false; }
        }
        bool IProtoSerializer.ReturnsValue
        {
            get { return true; }
        }
        public Type ExpectedType { get { return expectedType; } }
        public object Read(object value, ProtoReader source)
        {
            return source.ReadUInt64();
        }
        public void Write(object value, ProtoWriter dest)
        {
            // Only a boxed UInt64 passes this unboxing cast.
            ProtoWriter.WriteUInt64((UInt64)value, dest);
        }
    }
}
namespace ProtoBuf.Serializers
{
    using System;
    using ProtoBuf.Meta;

    internal sealed class UriDecorator : ProtoDecoratorBase
    {
        readonly static Type expectedType = typeof(Uri);
        public UriDecorator(TypeModel model, IProtoSerializer tail)
            : base(tail)
        {
            
        }
        public override Type ExpectedType { get { return expectedType; } }
        public override bool RequiresOldValue { get { return false; } }
        public override bool ReturnsValue { get { return true; } }
        public override void Write(object value, ProtoWriter dest)
        {
            // Value must be a non-null absolute Uri, because AbsoluteUri throws for a relative
            // one; the tail then writes the string.
            Tail.Write(((Uri)value).AbsoluteUri, dest);
        }
        public override object Read(object value, ProtoReader source)
        {
            string s = (string)Tail.Read(null, source);
            // An empty string comes back as null rather than a Uri, so a null written as empty
            // text round-trips as null; any other text goes through the Uri constructor, which
            // throws on text that is not a valid absolute address.
            return s.Length == 0 ? null : new Uri(s);
        }
    }
}
