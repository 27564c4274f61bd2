/*
 * Guards two methods of the Bastian mod so that errors thrown while it loads item displays do not
 * escape. At startup it finds each method by name and attaches a Harmony finalizer that logs any
 * exception and stops it from being rethrown. Targets that cannot be found are warned about and
 * skipped.
 */
using BepInEx;
using HarmonyLib;
using System;
using System.Reflection;
using BepInEx.Logging;

namespace BastianLoadFix
{
    [BepInPlugin("mibeto.BastianLoadFix", "BastianLoadFix", "1.0.0")]
    [BepInDependency("com.TeamSillyGuy.Bastian", BepInDependency.DependencyFlags.SoftDependency)]
    public class BastianLoadFixPlugin : BaseUnityPlugin
    {
        internal static ManualLogSource Log;

        private void Awake()
        {
            Log = Logger;
            var harmony = new Harmony("mibeto.BastianLoadFix");
            var swallow = new HarmonyMethod(
                typeof(BastianLoadFixPlugin).GetMethod("SwallowException",
                    BindingFlags.Static | BindingFlags.NonPublic));
            string[] targets = {
                "Bastian.Modules.ItemDisplays:PopulateCustomLightningArm",
                "Bastian.BastianItemDisplays:SetItemDisplays",
            };
            foreach (var t in targets)
            {
                // The "Type:Method" string form gives null when the type or method is absent.
                var m = AccessTools.Method(t);
                if (m == null) { Log.LogWarning("Could not find " + t + " (Bastian missing or changed?)"); continue; }
                harmony.Patch(m, finalizer: swallow);
                Log.LogInfo("Guarded " + t);
            }
        }

        /// <summary>
        /// Harmony fills these parameters by name; __exception is null when the original method
        /// returned normally.
        /// </summary>
        private static Exception SwallowException(Exception __exception, MethodBase __originalMethod)
        {
            if (__exception != null)
                Log.LogWarning("Suppressed error in " + __originalMethod.DeclaringType.Name +
                               "." + __originalMethod.Name + ": " + __exception.GetType().Name +
                               ": " + __exception.Message);
            // Returning null makes Harmony drop the exception.
            return null;
        }
    }
}
