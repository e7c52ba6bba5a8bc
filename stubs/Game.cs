// Stand-in for the game's achievement lists, details view and stat rows.
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class Achievement {
    public string m_name;
    public bool m_isSecret;
}

public class AchievementList {
    public List<Achievement> m_achievements = new();
}

public class Achievements : MonoBehaviour {
    public List<AchievementList> m_achievementLists = new();

    void Start() { }
}

public class AchievementDetailUnlockCondition : MonoBehaviour {
    public TextMeshProUGUI m_statName = new(), m_progress = new();
}

public class AchievementsGui : MonoBehaviour {
    public TextMeshProUGUI m_details = new();
    public Transform m_achievementDetailsListRoot = new GameObject().transform;

    public void OnOpenAchievementDetails(Achievement achievement) {
        m_details.text = achievement.m_isSecret ? "???" : achievement.m_name;
    }

    public void CreateStatRow(string statName, float currentAmount, float totalAmount) {
        var row = new GameObject().AddComponent<AchievementDetailUnlockCondition>();
        row.gameObject.transform.SetParent(m_achievementDetailsListRoot);
        bool finished = currentAmount >= totalAmount;
        row.m_statName.text = finished ? statName : "???";
        row.m_progress.text = finished ? currentAmount + " / " + totalAmount : "??? / ???";
        row.m_statName.color = row.m_progress.color = finished ? Color.white : Color.grey;
    }
}
