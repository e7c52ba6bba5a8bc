/*
 * Harmony patch that clears an achievement's secret flag while its details open, then restores it
 * in the postfix.
 */
using BepInEx;
using HarmonyLib;

namespace RevealAchievements
{
    [HarmonyPatch(typeof(AchievementsGui), "OnOpenAchievementDetails")]
    static class PatchSecretAchievements
    {

        /// <summary>
        /// Set by Prefix and read by Postfix, so only flags Prefix cleared get restored.
        /// </summary>
        static bool wasSecret;

        static void Prefix(Achievement achievement)
        {
            wasSecret = achievement.m_isSecret;
            if (wasSecret)achievement.m_isSecret = false;
        }

        static void Postfix(Achievement achievement)
        {
            if (wasSecret)achievement.m_isSecret = true;
        }
    }
}
