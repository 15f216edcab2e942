/*
 * Swaps the sounds posted through four patched PostEvent overloads for a single custom event. Load
 * applies the Harmony prefixes and waits for startup assets. Then the embedded bank is decoded and
 * handed to the sound engine from pinned memory.
 */
using AssetShards;
using BepInEx;
using BepInEx.IL2CPP;
using HarmonyLib;
using System;
using System.Runtime.InteropServices;

namespace VineBOOMSFX;

internal partial class MainPlugin : BasePlugin
{
    static void OnStartupAssetsLoaded()
    {
        var data = Convert.FromBase64String(BANK);
        if (LoadBNK(data, out uint _))
        {
            logger.LogInfo("Loaded bank");
        }
    }

    public override void Load()
    {
        // PatchAll with this type scans only this class's Harmony attributes.
        new Harmony(GUID).PatchAll(typeof(MainPlugin));
        logger = Log;

        // The bank is loaded only after startup assets finish loading.
        AssetShardManager.OnStartupAssetsLoaded += (Il2CppSystem.Action)new Action(OnStartupAssetsLoaded);
    }

    [HarmonyPrefix]
    [HarmonyPatch(typeof(AkSoundEnginePINVOKE), nameof(AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_9))]
    [HarmonyPatch(typeof(AkSoundEnginePINVOKE), nameof(AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_11))]
    private static void PlaySoundEventFromName(ref string jarg1)
    {
        // Every name passed to these overloads is replaced before the engine sees it.
        jarg1 = "PLAY_VineBoom";
    } 

    [HarmonyPrefix]
    [HarmonyPatch(typeof(AkSoundEnginePINVOKE), nameof(AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_5))]
    [HarmonyPatch(typeof(AkSoundEnginePINVOKE), nameof(AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_3))]
    private static void PlaySoundEventFromID(ref uint jarg1)
    {
        // The ID-based overloads get one fixed event ID instead.
        jarg1 = 110138167;
    }

    private static bool LoadBNK(byte[] bytes, out uint bnkID)
    {
        try
        {
            // The size comes from the source array, so the 16 extra bytes of any copy are never
            // passed on.
            uint sizeofBNK = (uint)bytes.Length;

            // bank data must be 16-byte aligned
            var handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            var ptr = handle.AddrOfPinnedObject();
            if ((ptr.ToInt64() & 0xF) != 0)
            {
                var bytesAligned = new byte[bytes.Length + 16];
                var ptrCopy = GCHandle.Alloc(bytesAligned, GCHandleType.Pinned).AddrOfPinnedObject();
                var offset = 0;
                if ((ptrCopy.ToInt64() & 0xF) != 0)
                {
                    // For example, an address ending in 0x8 rounds up to the next 0x10, giving an
                    // offset of 8.
                    var ptrAligned = (ptrCopy.ToInt64() + 0xF) & ~0xF;
                    offset = (int)(ptrAligned - ptrCopy.ToInt64());
                    ptrCopy = new(ptrAligned);
                }
                Array.Copy(bytes, 0, bytesAligned, offset, bytes.Length);
                ptr = ptrCopy;
                handle.Free();
            }

            var result = AkSoundEngine.LoadBank(ptr, sizeofBNK, out bnkID);
            return result == AKRESULT.AK_Success;
        }
        catch (Exception)
        {
            // Any exception reports failure with an ID of 0.
            bnkID = 0;
            return false;
        }
    }
}
