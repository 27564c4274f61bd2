#:project src
#:project stubs/Bastian
#:property PublishAot=false
using System;
using System.Reflection;
using Bastian;
using Bastian.Modules;
using BastianLoadFix;

// Plays the host: BepInEx wakes the plugin, then the game runs Bastian's item displays.
typeof(BastianLoadFixPlugin).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)!
    .Invoke(new BastianLoadFixPlugin(), null);
ItemDisplays.PopulateCustomLightningArm();
BastianItemDisplays.SetItemDisplays();
Console.WriteLine("Item displays set; the game's load goes on.");
