// Stand-in for the small platform plug-ins: PocketChange rewards, PlayHaven placements, Game Center, Etcetera (mail,
// notifications), Facebook and the Android date/time binding. Nothing is shown and no reward is given; Game Center
// never signs a player in.
using UnityEngine;

public static class PocketChangeAndroid
{
	public static void GrantReward(string rewardId, int amount) { }
	public static void DisplayNotification() { }
	public static void OpenShop() { }
}

public class PlayHavenPlugin : UnityEngine.MonoBehaviour
{
	static PlayHavenPlugin current;
	public static PlayHavenPlugin instance
	{
		get { if (current == null) current = new GameObject("PlayHavenManager").AddComponent<PlayHavenPlugin>(); return current; }
	}
	void Awake() { if (current == null) current = this; }

	// No content is shown for the placement.
	public void Request(string placement) { }
}

// An achievement's report, which the stand-in Game Center takes and drops.
public class GameCenterAchievementData
{
	public GameCenterAchievementData(string achievementId, string saveKey, float progress, float maxProgress, string description, bool hidden) { }
}

public class GameCenter : UnityEngine.MonoBehaviour
{
	static GameCenter current;
	public static GameCenter instance
	{
		get { if (current == null) current = new GameObject("GameCenter").AddComponent<GameCenter>(); return current; }
	}
	void Awake() { if (current == null) current = this; }

	// No player is signed in, so there is no player id.
	public string userID { get { return null; } }

	// Not signed in: achievements are neither reported nor shown, boards are not shown.
	public void CheckAchievement(GameCenterAchievementData data) { }
	public void GetAchievements() { }
	public void GetLeaderBoards() { }
}

public class Etcetera : UnityEngine.MonoBehaviour
{
	// There is no mail composer on this machine.
	public bool EmailComposer() { return false; }
	public void RegisterForNotifications() { }
	public void UnregisterForNotifications() { }
}

public class FacebookPlugin : UnityEngine.MonoBehaviour { }

// The binding that warns when the device's date and time are not set automatically; the date and time are the
// machine's own. The warning is written to the log.
public class DateTimeBinding : UnityEngine.MonoBehaviour
{
	static DateTimeBinding current;
	public static DateTimeBinding instance { get { return current; } }

	public bool showMessage;
	string title = "", message = "", yes = "", no = "";

	void Awake() { current = this; }

	public void SetMessage(string title, string message, string yes, string no)
	{
		this.title = title; this.message = message; this.yes = yes; this.no = no;
	}

	public void ShowMessage() { Debug.Log(title + ": " + message + " [" + yes + "/" + no + "]"); }
}
