// Stand-in for the game's asset loader.
namespace AssetShards;

public class AssetShardManager
{
    public static Il2CppSystem.Action OnStartupAssetsLoaded;
}
