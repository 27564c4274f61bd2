/*
 * Checks that invoking the plugin's private Awake through reflection makes
 * BastianItemDisplays.SetItemDisplays return null and log a suppressed KeyNotFoundException, while
 * ItemDisplays.PopulateCustomLightningArm still returns the prefab seeded in
 * BastianItemDisplays.Prefabs.
 */
using System;
using System.IO;
using System.Reflection;
using Bastian;
using Bastian.Modules;
using Xunit;

namespace BastianLoadFix.Tests
{
    public class PluginTests
    {
        [Fact]
        public void AwakeGuardsItemDisplays()
        {
            var output = new StringWriter();
            // Console output is captured because the stub logger prints there, so the logged text
            // can be asserted.
            Console.SetOut(output);
            var prefab = new object();
            BastianItemDisplays.Prefabs["CustomLightningArm"] = prefab;
            typeof(BastianLoadFixPlugin).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(new BastianLoadFixPlugin(), null);

            Assert.Null(BastianItemDisplays.SetItemDisplays());
            Assert.Contains("Suppressed error in BastianItemDisplays.SetItemDisplays: KeyNotFoundException",
                output.ToString());
            Assert.Same(prefab, ItemDisplays.PopulateCustomLightningArm());
        }
    }
}
