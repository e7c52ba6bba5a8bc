/*
 * Checks the plug-in against the stubs: its load message and patch count, that Start clears secret
 * flags in every list, that details show a secret name without changing its flag, and that stat
 * rows show real text in white even when unfinished.
 */
using System;
using System.Linq;
using HarmonyLib;
using RevealAchievements;
using UnityEngine;
using Xunit;

public class PluginTests {
    static readonly System.IO.StringWriter log = new();
    /// <summary>
    /// xUnit builds a new instance for each test, so each test starts with an empty row list.
    /// </summary>
    readonly AchievementsGui gui = new GameObject().AddComponent<AchievementsGui>();

    /// <summary>
    /// This runs once, so console output is captured before the plug-in logs its load message, and
    /// the patches are applied only once.
    /// </summary>
    static PluginTests() {
        Console.SetOut(log);
        new GameObject().AddComponent<Plugin>();
    }

    [Fact]
    public void LoadLogsAndPatches() {
        Assert.Contains("[Info   :Reveal Achievements] Reveal Achievements: all items visible", log.ToString());
        Assert.Equal(3, new Harmony("com.custom.revealachievements").GetPatchedMethods().Count());
    }

    [Fact]
    public void StartClearsSecretInEveryList() {
        var achievements = new GameObject().AddComponent<Achievements>();
        for (int i = 0; i < 2; i++)
            achievements.m_achievementLists.Add(new() { m_achievements = { new() { m_isSecret = true } } });
        achievements.SendMessage("Start");
        Assert.DoesNotContain(achievements.m_achievementLists.SelectMany(l => l.m_achievements), a => a.m_isSecret);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void DetailsShowNameAndKeepSecretFlag(bool secret) {
        var achievement = new Achievement { m_name = "Night Owl", m_isSecret = secret };
        gui.OnOpenAchievementDetails(achievement);
        Assert.Equal(("Night Owl", secret), (gui.m_details.text, achievement.m_isSecret));
    }

    [Fact]
    public void StatRowShowsProgressAndFinishedPassesThrough() {
        gui.CreateStatRow("Trees", 3, 10);
        // Trees (3 of 10) is unfinished, and without the plug-in the stub would show ??? in grey;
        // Fish is past its total.
        gui.CreateStatRow("Fish", 12, 10);
        var rows = new[] { 0, 1 }.Select(i => gui.m_achievementDetailsListRoot.GetChild(i).GetComponent<AchievementDetailUnlockCondition>());
        Assert.Equal(new[] { "Trees 3 / 10 True", "Fish 12 / 10 True" }, rows.Select(r =>
            $"{r.m_statName.text} {r.m_progress.text} {r.m_statName.color == Color.white && r.m_progress.color == Color.white}"));
    }
}
