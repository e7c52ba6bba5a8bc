/*
 * A BepInEx plugin whose Harmony patches clear the secret flag on every achievement once the
 * achievements component starts, and change how stat condition rows are drawn. When a row's
 * current amount is below its total, the prefix passes the total in its place and keeps the real
 * amount in static fields. The postfix then recolours the newest row white and writes the real
 * progress. Both rely on that shared state, so they must run as a pair on the same call.
 */
using System.Reflection;
using BepInEx;
using HarmonyLib;
using UnityEngine;

namespace RevealAchievements {

    [BepInPlugin("com.custom.revealachievements", "Reveal Achievements", "1.0.0")]
    public class Plugin : BaseUnityPlugin {

        private void Awake() {
            Logger.LogInfo("Reveal Achievements: all items visible, achievements always enabled");
            // PatchAll applies every [HarmonyPatch] class in this assembly, meaning both patch
            // classes below.
            new Harmony("com.custom.revealachievements").PatchAll();
        }
    }

    /// <summary>All achievements always visible (no "???" in the list).</summary>
    [HarmonyPatch(typeof(Achievements), "Start")]
    internal static class PatchAchievementsStart {
        private static void Postfix(Achievements __instance) {
            foreach (var list in __instance.m_achievementLists)
                foreach (var a in list.m_achievements)
                    a.m_isSecret = false;
        }
    }

    /// <summary>Stat condition rows show the real progress instead of being
    /// greyed out or hidden while unfinished.</summary>
    [HarmonyPatch(typeof(AchievementsGui), "CreateStatRow")]
    internal static class PatchCreateStatRow {
        private static readonly FieldInfo f_root =
            AccessTools.Field(typeof(AchievementsGui), "m_achievementDetailsListRoot");
        private static readonly FieldInfo f_statName =
            AccessTools.Field(typeof(AchievementDetailUnlockCondition), "m_statName");
        private static readonly FieldInfo f_progress =
            AccessTools.Field(typeof(AchievementDetailUnlockCondition), "m_progress");

        private static float realAmount;
        private static bool wasHidden;

        /// <summary>
        /// Example: current 3 of total 10 sets wasHidden, stores 3 and passes 10 on; 10 of 10 is
        /// left untouched and the postfix returns at once.
        /// </summary>
        private static void Prefix(ref float currentAmount, float totalAmount) {
            wasHidden = currentAmount < totalAmount;
            if (wasHidden) {
                realAmount = currentAmount;
                currentAmount = totalAmount;
            }
        }

        private static void Postfix(AchievementsGui __instance, float totalAmount) {
            if (!wasHidden) return;

            Transform root = (Transform)f_root.GetValue(__instance);
            if (root.childCount == 0) return;

            // The row just built is taken to be the last child under the details root.
            Transform row = root.GetChild(root.childCount - 1);
            var cond = row.GetComponent<AchievementDetailUnlockCondition>();
            if (cond == null) return;

            object statName = f_statName.GetValue(cond);
            object progress = f_progress.GetValue(cond);

            // Both properties are looked up on the stat name's runtime type and then also used on
            // the progress object, so the two objects must share that type.
            var colorProp = statName.GetType().GetProperty("color");
            var textProp = statName.GetType().GetProperty("text");

            colorProp.SetValue(statName, Color.white, null);
            colorProp.SetValue(progress, Color.white, null);
            textProp.SetValue(progress, realAmount + " / " + totalAmount, null);

            // Clearing the flag stops a later call from reusing a stale real amount.
            wasHidden = false;
        }
    }
}
