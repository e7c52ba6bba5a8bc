/*
 * Loads the plug-in, then prints what an achievement list, a details view and two stat rows
 * display while it is active.
 */
#:project ../src/RevealAchievements.csproj
#:property PublishAot=false
using System;
using RevealAchievements;
using UnityEngine;

new GameObject().AddComponent<Plugin>();

var secret = new Achievement { m_name = "Night Owl", m_isSecret = true };
var achievements = new GameObject().AddComponent<Achievements>();
achievements.m_achievementLists.Add(new() { m_achievements = { new() { m_name = "First Steps" }, secret } });
// Nothing runs Start automatically here, so it is sent by hand.
achievements.SendMessage("Start");
foreach (var a in achievements.m_achievementLists[0].m_achievements)
    Console.WriteLine(a.m_isSecret ? "???" : a.m_name);

var gui = new GameObject().AddComponent<AchievementsGui>();
// This is the same object that sits in the list, and Start may have cleared its flag.
secret.m_isSecret = true;
gui.OnOpenAchievementDetails(secret);
Console.WriteLine("Details: " + gui.m_details.text);

gui.CreateStatRow("Trees", 3, 10);
// Equal amounts count as finished, since the row is finished when currentAmount >= totalAmount.
gui.CreateStatRow("Fish", 10, 10);
foreach (var i in new[] { 0, 1 }) {
    var row = gui.m_achievementDetailsListRoot.GetChild(i).GetComponent<AchievementDetailUnlockCondition>();
    Console.WriteLine($"{row.m_statName.text}: {row.m_progress.text}, {row.m_progress.color}");
}
