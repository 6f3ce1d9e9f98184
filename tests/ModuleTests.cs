/*
 * Runs the launcher the way the game would, loading the module from the test output folder, and
 * checks the terrain line it prints; a second test checks exception flattening.
 */
using System;
using System.IO;
using System.Linq;
using TaleWorlds.MountAndBlade;
using Xunit;

namespace LessForestMap.Tests
{
    public class ModuleTests
    {
        [Theory]
        [InlineData("0", ": None")]
        [InlineData("1 Plain Forest Plain Plain", "Plain Forest: None")]
        [InlineData("3 Forest Plain Forest Forest Plain Plain Plain Plain Plain Plain", "Forest Plain: Low")]
        [InlineData("4 Plain Forest Forest Forest Forest", "Plain Forest: High")]
        public void GameLoadsModuleAndGetsDistinctTerrainTypesAndDensity(string arguments, string expected)
        {
            var output = new StringWriter();
            Console.SetOut(output);

            // The module folder comes first. An argument of "0" alone leaves an empty sample list,
            // so only ": None" is printed.
            ModuleLauncher.Main(new[] { AppDomain.CurrentDomain.BaseDirectory }.Concat(arguments.Split(' ')).ToArray());

            // Trim drops the newline that WriteLine adds.
            Assert.Equal(expected, output.ToString().Trim());
        }

        [Fact]
        public void FlattenExceptionGivesEachMessageOuterFirst()
        {
            var text = new Exception("outer", new InvalidOperationException("inner")).FlattenException();

            // The text is passed as the message, so a failing run shows it.
            Assert.True(text.IndexOf("outer") < text.IndexOf("inner") && text.Contains("inner"), text);
        }
    }
}
