using System;
using System.Linq;
using System.Reflection;
using LessForestMap;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;
using Xunit;

namespace LessForestMap.Tests
{
    public class ModuleTests
    {
        [Theory]
        [InlineData(0, "", "", ForestDensity.None)]
        [InlineData(2, "Plain Forest Plain Plain Plain Plain Plain Plain Plain Forest", "Plain Forest", ForestDensity.None)]
        [InlineData(3, "Forest Snow Forest Forest Snow Snow Snow Snow Snow Snow", "Forest Snow", ForestDensity.Low)]
        [InlineData(8, "Plain Forest Forest Forest Forest Forest Forest Forest Forest Plain", "Plain Forest", ForestDensity.High)]
        public void LoadedModuleGivesDistinctTerrainTypesAndDensity(int forestCount, string samples, string expected, ForestDensity expectedDensity)
        {
            typeof(SubModule).GetMethod("OnSubModuleLoad", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new SubModule(), null);
            var terrainTypeSamples = samples.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(name => (TerrainType)Enum.Parse(typeof(TerrainType), name)).ToList();

            var terrainTypes = new PlayerEncounter().GetSceneProperties(terrainTypeSamples, forestCount, out ForestDensity density);

            Assert.Equal(expected, string.Join(" ", terrainTypes));
            Assert.Equal(expectedDensity, density);
        }

        [Fact]
        public void FlattenExceptionGivesEachMessageOuterFirst()
        {
            var text = new Exception("outer", new InvalidOperationException("inner")).FlattenException();

            Assert.True(text.IndexOf("outer") < text.IndexOf("inner") && text.Contains("inner"), text);
        }
    }
}
