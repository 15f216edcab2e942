// Stand-in for BepInEx's IL2CPP plug-in base class.
using BepInEx.Logging;

namespace BepInEx.IL2CPP;

public abstract class BasePlugin
{
    public ManualLogSource Log = new();

    public abstract void Load();
}
