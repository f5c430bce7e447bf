/*
 * Wraps a single integer as a token that only this assembly can create or read.
 */
namespace ProtoBuf
{
    /// <summary>
    /// Additional (obsolete) Serializer API
    /// </summary>
    public struct SubItemToken
    { 
        internal readonly int value;
        internal SubItemToken(int value)
        { this.value = value; }
    }
}
