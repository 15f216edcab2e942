// Does the host's part: BepInEx loads the plug-in, the game loads its assets and posts events.
using AssetShards;
using BepInEx;
using BepInEx.IL2CPP;
using System;
using System.Linq;
using System.Reflection;

var type = Assembly.Load("VineBOOMSFX").GetTypes().First(t => t.IsDefined(typeof(BepInPlugin)));
((BasePlugin)Activator.CreateInstance(type)).Load();
AssetShardManager.OnStartupAssetsLoaded.Invoke();
foreach (var arg in args)
    Console.WriteLine(uint.TryParse(arg, out var id) ? AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_5(id) : AkSoundEnginePINVOKE.CSharp_PostEvent__SWIG_9(arg));
