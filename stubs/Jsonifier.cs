// Stand-in for the Jsonifier JSON library: only the attribute that marks a member to be left out
// of JSON, and when.
using System;
using JsonifierExternal;

namespace Jsonifier
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class JsonIgnoreAttribute : Attribute
    {
        public JsonIgnoreAttribute(JsonIgnoreWhen when)
        {
        }
    }
}

namespace JsonifierExternal
{
    [Flags]
    public enum JsonIgnoreWhen
    {
        Serializing = 1,
        Deserializing = 2
    }
}
