// Stand-in for the RalroRo tools' MySQL mapping: only the attribute that can leave a field out of
// the table.
using System;

namespace RalroRo.Tools.MySQL
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class MySQLFieldAttribute : Attribute
    {
        public bool Ignore { get; set; }
    }
}
