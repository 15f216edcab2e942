/*
 * Calls Load before invoking the startup event or posting events; since the stub PostEvents echo
 * their argument, any other result was substituted by the plug-in.
 */
using AssetShards;
using System;
using System.IO;
using System.Reflection;
using VineBOOMSFX;
using Xunit;

namespace Tests;

public class MainPluginTests
{
    [Fact]
    public void StartupAssetsLoadTheBank()
    {
        var output = new StringWriter();
        // Console output is captured because the stub logger writes each line to the console.
        Console.SetOut(output);
        new MainPlugin().Load();
        AssetShardManager.OnStartupAssetsLoaded.Invoke();
        Assert.Contains("Loaded bank", output.ToString());
    }

    [Fact]
    public void EveryPostedEventBecomesVineBoom()
    {
        new MainPlugin().Load();
        Assert.Equal("PLAY_VineBoom", AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_9("Play_Gunshot"));
        Assert.Equal("PLAY_VineBoom", AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_11("Play_Gunshot"));
        Assert.Equal(110138167u, AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_3(42));
        Assert.Equal(110138167u, AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_5(42));
    }

    [Fact]
    public void MissingOrRefusedBankGivesFalseAndZero()
    {
        // Found by reflection because it is private; the out argument starts at 7, so a reset to 0
        // shows.
        var loadBNK = typeof(MainPlugin).GetMethod("LoadBNK", BindingFlags.NonPublic | BindingFlags.Static);
        foreach (var bank in new[] { null, new byte[32] })
        {
            var args = new object[] { bank, 7u };
            Assert.False((bool)loadBNK.Invoke(null, args));
            Assert.Equal(0u, args[1]);
        }
    }
}
