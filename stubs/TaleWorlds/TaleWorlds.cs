// Stand-in for the game's TaleWorlds.* types: only the members the module uses, and a Main that
// plays the game's part in loading the module and asking for scene properties.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace TaleWorlds.Core
{
    public enum TerrainType
    {
        Plain,
        Forest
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
    using TaleWorlds.CampaignSystem;
    using TaleWorlds.Core;

    public abstract class MBSubModuleBase
    {
        protected internal virtual void OnSubModuleLoad()
        {
        }
    }

    public static class ModuleLauncher
    {
        // Arguments: the module's folder, the forest count, then the terrain samples by name.
        public static void Main(string[] args)
        {
            var subModuleElement = XDocument.Load(Path.Combine(args[0], "SubModule.xml")).Descendants("SubModule").First();
            var assembly = Assembly.LoadFrom(Path.Combine(args[0], (string)subModuleElement.Element("DLLName").Attribute("value")));
            var subModule = (MBSubModuleBase)Activator.CreateInstance(assembly.GetType((string)subModuleElement.Element("SubModuleClassType").Attribute("value")));
            subModule.OnSubModuleLoad();

            var samples = args.Skip(2).Select(name => (TerrainType)Enum.Parse(typeof(TerrainType), name)).ToList();
            var terrainTypes = new PlayerEncounter().GetSceneProperties(samples, int.Parse(args[1]), out ForestDensity density);
            Console.WriteLine(string.Join(" ", terrainTypes) + ": " + density);
        }
    }
}
