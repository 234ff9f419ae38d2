/*
 * Holds two integer type codes for sessions: 0 marks a start and 1 marks an end.
 */
using Jsonifier;
using JsonifierExternal;
using UnityEngine;

public class SessionTypes
{
    /// <summary>
    /// Both codes are kept out of JSON reading and writing and set Ignore for the MySQL field
    /// mapping.
    /// </summary>
    [JsonIgnore(JsonIgnoreWhen.Serializing | JsonIgnoreWhen.Deserializing)]
    [RalroRo.Tools.MySQL.MySQLField(Ignore = true)]
    public const int TYPE_START = 0;
    [RalroRo.Tools.MySQL.MySQLField(Ignore = true)]
    [JsonIgnore(JsonIgnoreWhen.Serializing | JsonIgnoreWhen.Deserializing)]
    public const int TYPE_END = 1;
}
