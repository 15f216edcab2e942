using BepInEx;
using BepInEx.Logging;

namespace VineBOOMSFX;

[BepInPlugin(GUID, "VineBOOMSFX", "1.0.0")]
internal partial class MainPlugin
{
    public const string GUID = "VineBOOMSFX";
    static ManualLogSource logger;

    // Blank placeholder for the sound: a bare bank header (BKHD, chunk size 8, version, bank ID).
    const string BANK = "QktIRAgAAACMAAAATTwbKg==";
}
