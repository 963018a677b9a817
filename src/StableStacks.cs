/*
 * Doubles the maximum stack size of each stackable item in the game's item database whenever that
 * database is built or copied. Two Harmony postfixes on ObjectDB both call Apply, which caches
 * each item's first-seen stack size by prefab name, so repeated runs always scale the cached value
 * and never compound.
 */
using BepInEx;
using HarmonyLib;
using System.Collections.Generic;
using Jotunn.Utils;
using UnityEngine;

[BepInPlugin("six.stablestacks", "Stable Stacks", "1.0.0")]
[BepInDependency(Jotunn.Main.ModGuid)]
[NetworkCompatibility(CompatibilityLevel.EveryoneMustHaveMod, VersionStrictness.Minor)]
public class StableStacks : BaseUnityPlugin
{
    /// <summary>
    /// Multiplier on the cached size, so a pristine 50 becomes 100.
    /// </summary>
    private const int Factor = 2;

    internal static BepInEx.Logging.ManualLogSource Log;

    // Pristine per-item max stack sizes, cached the first time we touch each item.
    private static readonly Dictionary<string, int> Original = new Dictionary<string, int>();

    private void Awake()
    {
        Log = Logger;
        // PatchAll finds the nested AwakePatch and CopyPatch classes in this assembly.
        new Harmony("six.stablestacks").PatchAll();
    }

    [HarmonyPatch(typeof(ObjectDB), nameof(ObjectDB.Awake))]
    private static class AwakePatch
    {
        /// <summary>
        /// Running last among postfixes lets this see values other patches set first.
        /// </summary>
        [HarmonyPriority(Priority.Last)]
        private static void Postfix(ObjectDB __instance) => Apply(__instance);
    }

    [HarmonyPatch(typeof(ObjectDB), nameof(ObjectDB.CopyOtherDB))]
    private static class CopyPatch
    {
        [HarmonyPriority(Priority.Last)]
        private static void Postfix(ObjectDB __instance) => Apply(__instance);
    }

    private static void Apply(ObjectDB db)
    {
        if (db == null || db.m_items == null) return;
        int changed = 0;
        foreach (GameObject go in db.m_items)
        {
            if (go == null) continue;
            ItemDrop drop = go.GetComponent<ItemDrop>();
            if (drop == null) continue;
            ItemDrop.ItemData.SharedData shared = drop.m_itemData.m_shared;
            // Keeping the first value per name means a second pass yields 50 times 2 again, not
            // 100 times 2; items sharing a name share one entry.
            if (!Original.TryGetValue(go.name, out int pristine))
            {
                pristine = shared.m_maxStackSize;
                Original[go.name] = pristine;
            }
            // Unstackable items (size 1 or less) keep their size and are not counted.
            if (pristine <= 1) continue;
            shared.m_maxStackSize = pristine * Factor;
            changed++;
        }
        Log.LogInfo($"Stack sizes set to {Factor}x original for {changed} items ({Original.Count} cached)");
    }
}
