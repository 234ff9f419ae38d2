/*
 * Holds two integer type codes for session info: 0 for a log entry and 1 for an error.
 */
using Jsonifier;
using JsonifierExternal;
using UnityEngine;

public class SessionInfoTypes
{
    /// <summary>
    /// Each code is left out of JSON in both directions and flagged Ignore for the MySQL field
    /// mapping.
    /// </summary>
    [RalroRo.Tools.MySQL.MySQLField(Ignore = true)]
    [JsonIgnore(JsonIgnoreWhen.Serializing | JsonIgnoreWhen.Deserializing)]
    public const int TYPE_LOG = 0;
    [RalroRo.Tools.MySQL.MySQLField(Ignore = true)]
    [JsonIgnore(JsonIgnoreWhen.Serializing | JsonIgnoreWhen.Deserializing)]
    public const int TYPE_ERROR = 1;
}
