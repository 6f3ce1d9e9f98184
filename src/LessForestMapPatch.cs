/*
 * Harmony prefix standing in for PlayerEncounter.GetSceneProperties: it sets forest density from
 * the share of forest samples and returns each distinct sampled terrain type, while the original
 * method is skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HarmonyLib;
using TaleWorlds.Core;
using TaleWorlds.CampaignSystem;
using System.Windows.Forms;

namespace LessForestMap
{
    [HarmonyPatch(typeof(PlayerEncounter), "GetSceneProperties")]
    public class LessForestMapPatch
    {

        private static bool Prefix(PlayerEncounter __instance, ref List<TerrainType> __result, ref List<TerrainType> terrainTypeSamples, ref int forestCount, out ForestDensity forestDensity)
        {
            forestDensity = ForestDensity.None;
            // Cast to float so that 3 forest samples out of 10 give 0.3 rather than integer 0.
            float forestRatio = (float)forestCount / terrainTypeSamples.Count;

            // Below 0.3 stays None, 0.3 up to 0.8 is Low, and 0.8 and above is High.
            if (forestRatio >= 0.3f && forestRatio < 0.8f)
            {
                forestDensity = ForestDensity.Low;
            }
            else if (forestRatio >= 0.8f)
            {
                forestDensity = ForestDensity.High;
            }

            __result = new List<TerrainType>();
            foreach (TerrainType terrainType in terrainTypeSamples)
            {
                if (!__result.Contains(terrainType))
                {
                    __result.Add(terrainType);
                }
            }

            return false; // don't run original
        }
    }
}
