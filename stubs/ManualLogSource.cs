// Stand-in for BepInEx's logger: writes each line to the console.
using System;

namespace BepInEx.Logging;

public class ManualLogSource
{
    public void LogInfo(object data) => Console.WriteLine(data);
}
