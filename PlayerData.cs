/// <summary>
/// Holds one lobby entry: the account ID, a display name, the side, the slot index on that side (-1
/// while waiting) and the chosen hero.
/// </summary>
public class PlayerData {

	private string AccountID;
	private string UserName;
	
	public enum TEAM_COLOR {
		NONE,
		BLUE,
		RED
	}
	public TEAM_COLOR TeamColor;
	
	public int MyIndexTeam;
	
	public HeroStats MyHeroStats;
	
	public long MatchServerID;
	
	public PlayerData(string accountID, TEAM_COLOR teamColor, int myIndexTeam) {
		SetAccountID(accountID);
		
		TeamColor = teamColor;
		MyIndexTeam = myIndexTeam;		
	}
	
	public void SetAccountID(string accountID) {
		AccountID = accountID;
		UserName = accountID;
		
		// When the separator is present, the name becomes the text after its first occurrence, up
		// to any second one.
		if (UserName.Contains("_||||||_")) {
			UserName = UserName.Split(new string[] {"_||||||_"}, System.StringSplitOptions.None)[1];
		}
	}
	
	public string GetAccountID() {
		return AccountID;
	}
	
	public string GetUserName() {
		return UserName;
	}
}
