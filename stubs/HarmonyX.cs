// Stand-in for HarmonyX's PatchAll(Type), handed on to Lib.Harmony's Patch.
using System;
using System.Reflection;

namespace HarmonyLib;

public static class HarmonyX
{
    public static void PatchAll(this Harmony harmony, Type type)
    {
        // Applies all as prefixes; HarmonyX honours postfix attributes.
        foreach (var method in AccessTools.GetDeclaredMethods(type))
            foreach (var patch in method.GetCustomAttributes<HarmonyPatch>())
                harmony.Patch(AccessTools.Method(patch.info.declaringType, patch.info.methodName), new HarmonyMethod(method));
    }
}
