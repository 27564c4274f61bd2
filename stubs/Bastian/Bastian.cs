// Stand-in for the Bastian mod: item displays that fail where the game lacks their prefab.
using System.Collections.Generic;

namespace Bastian
{
    public static class BastianItemDisplays
    {
        // Display prefabs by name, filled by the game.
        public static Dictionary<string, object> Prefabs = new();

        public static object SetItemDisplays()
        {
            return Prefabs["BastianDisplay"];
        }
    }
}

namespace Bastian.Modules
{
    public static class ItemDisplays
    {
        public static object PopulateCustomLightningArm()
        {
            return BastianItemDisplays.Prefabs["CustomLightningArm"];
        }
    }
}
