/*
 * Holds a string-to-string map that starts empty, never null, when constructed.
 */
using System.Collections.Generic;

namespace TogetherRemote.Models;

public class NickNameConfig
{
    public Dictionary<string, string> Mappings { get; set; } = new();
}
