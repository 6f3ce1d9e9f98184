// Stand-in for the game's TaleWorlds.* types: only the members the module uses.
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace TaleWorlds.Core
{
    public enum TerrainType
    {
        Plain,
        Forest,
        Snow,
        Desert
    }

    public enum ForestDensity
    {
        None,
        Low,
        High
    }
}

namespace TaleWorlds.CampaignSystem
{
    using TaleWorlds.Core;

    public class PlayerEncounter
    {
        // The game's own body is not rebuilt: the samples come back as they are, so a run shows
        // whether the patch took. Not inlined, so that Mono's callers reach the patch.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<TerrainType> GetSceneProperties(List<TerrainType> terrainTypeSamples, int forestCount, out ForestDensity forestDensity)
        {
            forestDensity = ForestDensity.None;
            return terrainTypeSamples;
        }
    }
}

namespace TaleWorlds.MountAndBlade
{
    public abstract class MBSubModuleBase
    {
        protected internal virtual void OnSubModuleLoad()
        {
        }
    }
}
