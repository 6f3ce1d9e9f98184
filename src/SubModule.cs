/*
 * Mod entry point: on load it applies every Harmony patch in this assembly and shows any failure
 * in a message box.
 */
using HarmonyLib;
using System;
using System.Windows.Forms;
using TaleWorlds.MountAndBlade;

namespace LessForestMap
{
    public class SubModule : MBSubModuleBase
    {
        protected override void OnSubModuleLoad()
        {
            base.OnSubModuleLoad();
            try
            {
                new Harmony("mod.LessForestMap").PatchAll();
            }

            catch (Exception ex)
            {
                // The flattened text includes all inner exceptions too.
                MessageBox.Show("Couldn't apply Harmony due to: " + ex.FlattenException());
            }
        }
    }
}
