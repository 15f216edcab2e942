// Stand-in for BepInEx's plug-in attribute.
using System;

namespace BepInEx;

public class BepInPlugin : Attribute
{
    public BepInPlugin(string GUID, string Name, string Version) { }
}
