/*
 * Drives the hero-selection panel, where each side has three slots that each hold an Empty and a
 * Filled child. A slot is shown or hidden by setting the local z of those children to 0 or -2000.
 * Start caches the children and their text and sprite components by path, then clears every slot.
 * AddToHeroSelection and RemoveFromHeroSelection find one player in the shared playersDataDict by
 * account ID and flip that player's slot, while UpdateSelectedHero repaints hero names and icons
 * for all teamed players. Slots are addressed by TeamColor and MyIndexTeam, so the team screen
 * must set those before any of these calls.
 */
using UnityEngine;

public class MultiplayerSelectHero : MonoBehaviour {

	public Rect blackTexture;

	private MultiplayerSetupMatch multiplayerSetupMatch;
	
	/// <summary>
	/// Per-side caches, each of length 3 and indexed by a player's MyIndexTeam (0 to 2); index i
	/// maps to the child named Player(i+1).
	/// </summary>
	private Transform[] bluePlayers = new Transform[3];
	private Transform[] redPlayers = new Transform[3];
	
	private Transform[] bluePlayerEmpty = new Transform[3];
	private Transform[] redPlayerEmpty = new Transform[3];
	
	private Transform[] bluePlayerFilled = new Transform[3];
	private Transform[] redPlayerFilled = new Transform[3];
	
	private SpriteText[] bluePlayerName = new SpriteText[3];
	private SpriteText[] bluePlayerHero = new SpriteText[3];
	private SimpleSprite[] bluePlayerHeroIcon = new SimpleSprite[3];
	
	private SpriteText[] redPlayerName = new SpriteText[3];
	private SpriteText[] redPlayerHero = new SpriteText[3];
	private SimpleSprite[] redPlayerHeroIcon = new SimpleSprite[3];

	private void Start () {
		for (int i = 0; i < bluePlayers.Length; i++) {
			// Children are looked up by path, so the hierarchy must contain BlueSide/Player1..3
			// and RedSide/Player1..3, each with Empty and Filled/Frame children. A missing child
			// leaves a null that throws on the next lookup.
			bluePlayers[i] = transform.FindChild("BlueSide/Player" + (i + 1).ToString());
			redPlayers[i] = transform.FindChild("RedSide/Player" + (i + 1).ToString());
			
			bluePlayerEmpty[i] = bluePlayers[i].FindChild("Empty");
			redPlayerEmpty[i] = redPlayers[i].FindChild("Empty");
			
			bluePlayerFilled[i] = bluePlayers[i].FindChild("Filled");
			redPlayerFilled[i] = redPlayers[i].FindChild("Filled");
			
			bluePlayerName[i] = bluePlayerFilled[i].FindChild("Frame/PlayerText").GetComponent<SpriteText>();
			redPlayerName[i] = redPlayerFilled[i].FindChild("Frame/PlayerText").GetComponent<SpriteText>();
			
			bluePlayerHero[i] = bluePlayerFilled[i].FindChild("Frame/HeroName").GetComponent<SpriteText>();
			redPlayerHero[i] = redPlayerFilled[i].FindChild("Frame/HeroName").GetComponent<SpriteText>();
			
			bluePlayerHeroIcon[i] = bluePlayerFilled[i].FindChild("Frame/HeroIcon").GetComponent<SimpleSprite>();
			redPlayerHeroIcon[i] = redPlayerFilled[i].FindChild("Frame/HeroIcon").GetComponent<SimpleSprite>();
		}
		
		// The setup component is found by object name, so a GameObject called
		// MultiplayerSetupMatch must exist when Start runs.
		multiplayerSetupMatch = GameObject.Find("MultiplayerSetupMatch").GetComponent<MultiplayerSetupMatch>();
		
		ResetHeroes();
	}
	
	/// <summary>
	/// Puts every slot on both sides into the empty state: Filled goes to z -2000, Empty goes back
	/// to z 0, texts are blanked, and icons are shrunk to zero pixels so nothing draws.
	/// </summary>
	public void ResetHeroes() {
		for (int i = 0; i < bluePlayerName.Length; i++) {		
			bluePlayerFilled[i].localPosition = new Vector3(bluePlayerFilled[i].localPosition.x, bluePlayerFilled[i].localPosition.y, -2000);
			redPlayerFilled[i].localPosition = new Vector3(redPlayerFilled[i].localPosition.x, redPlayerFilled[i].localPosition.y, -2000);
		
			bluePlayerEmpty[i].localPosition = new Vector3(bluePlayerEmpty[i].localPosition.x, bluePlayerEmpty[i].localPosition.y, 0);
			redPlayerEmpty[i].localPosition = new Vector3(redPlayerEmpty[i].localPosition.x, redPlayerEmpty[i].localPosition.y, 0);
			
			bluePlayerName[i].Text = string.Empty;
			bluePlayerHero[i].Text = string.Empty;
			redPlayerName[i].Text = string.Empty;
			redPlayerHero[i].Text = string.Empty;
			bluePlayerHeroIcon[i].SetPixelDimensions(Vector2.zero);
			redPlayerHeroIcon[i].SetPixelDimensions(Vector2.zero);
		}
	}	
	
	/// <summary>
	/// Returns the first matching player's slot to the empty state and clears its hero text and
	/// icon, but leaves the player name text as it is. If a hero was chosen, that hero's icon
	/// template is told the hero is available again. A matched player with TeamColor NONE changes
	/// nothing, and an unknown ID does nothing.
	/// </summary>
	public void RemoveFromHeroSelection(string accountID) {
		foreach(var player in multiplayerSetupMatch.playersDataDict) {
			if (player.Value.GetAccountID() == accountID) {
				if (player.Value.TeamColor == PlayerData.TEAM_COLOR.BLUE) {
					bluePlayerFilled[player.Value.MyIndexTeam].localPosition = new Vector3(bluePlayerFilled[player.Value.MyIndexTeam].localPosition.x, bluePlayerFilled[player.Value.MyIndexTeam].localPosition.y, -2000);
					bluePlayerEmpty[player.Value.MyIndexTeam].localPosition = new Vector3(bluePlayerEmpty[player.Value.MyIndexTeam].localPosition.x, bluePlayerEmpty[player.Value.MyIndexTeam].localPosition.y, 0);
					
					bluePlayerHero[player.Value.MyIndexTeam].Text = string.Empty;
					bluePlayerHeroIcon[player.Value.MyIndexTeam].SetPixelDimensions(Vector2.zero);
					
					if (player.Value.MyHeroStats != null) {
						player.Value.MyHeroStats.myIconTemplate.SetHeroAvailable(player.Value.MyHeroStats.myIconTemplateIndex);
					}
				}
				else if (player.Value.TeamColor == PlayerData.TEAM_COLOR.RED) {
					redPlayerFilled[player.Value.MyIndexTeam].localPosition = new Vector3(redPlayerFilled[player.Value.MyIndexTeam].localPosition.x, redPlayerFilled[player.Value.MyIndexTeam].localPosition.y, -2000);
					redPlayerEmpty[player.Value.MyIndexTeam].localPosition = new Vector3(redPlayerEmpty[player.Value.MyIndexTeam].localPosition.x, redPlayerEmpty[player.Value.MyIndexTeam].localPosition.y, 0);
					
					redPlayerHero[player.Value.MyIndexTeam].Text = string.Empty;
					redPlayerHeroIcon[player.Value.MyIndexTeam].SetPixelDimensions(Vector2.zero);
					
					if (player.Value.MyHeroStats != null) {
						player.Value.MyHeroStats.myIconTemplate.SetHeroAvailable(player.Value.MyHeroStats.myIconTemplateIndex);
					}
				}
				// Stops at the first match, so a duplicated account ID affects only one slot.
				break;
			}
		}
	}
	
	/// <summary>
	/// Does the reverse of RemoveFromHeroSelection: Filled goes to z 0, Empty to z -2000, and the
	/// user name is written. Hero text and icon stay blank until UpdateSelectedHero runs.
	/// </summary>
	public void AddToHeroSelection(string accountID) {
		foreach (var player in multiplayerSetupMatch.playersDataDict) {
			if (player.Value.GetAccountID() == accountID) {
				if (player.Value.TeamColor == PlayerData.TEAM_COLOR.BLUE) { 
					bluePlayerFilled[player.Value.MyIndexTeam].localPosition = new Vector3(bluePlayerFilled[player.Value.MyIndexTeam].localPosition.x, bluePlayerFilled[player.Value.MyIndexTeam].localPosition.y, 0);
					bluePlayerEmpty[player.Value.MyIndexTeam].localPosition = new Vector3(bluePlayerEmpty[player.Value.MyIndexTeam].localPosition.x, bluePlayerEmpty[player.Value.MyIndexTeam].localPosition.y, -2000);
					
					bluePlayerName[player.Value.MyIndexTeam].Text = player.Value.GetUserName();
				}
				else if (player.Value.TeamColor == PlayerData.TEAM_COLOR.RED) {
					redPlayerFilled[player.Value.MyIndexTeam].localPosition = new Vector3(redPlayerFilled[player.Value.MyIndexTeam].localPosition.x, redPlayerFilled[player.Value.MyIndexTeam].localPosition.y, 0);
					redPlayerEmpty[player.Value.MyIndexTeam].localPosition = new Vector3(redPlayerEmpty[player.Value.MyIndexTeam].localPosition.x, redPlayerEmpty[player.Value.MyIndexTeam].localPosition.y, -2000);
					
					redPlayerName[player.Value.MyIndexTeam].Text = player.Value.GetUserName();
				}
				break;
			}			
		}
	}
	
	/// <summary>
	/// Repaints every teamed player that has a hero, whereas add and remove touch only one player.
	/// Players without MyHeroStats keep their current slot contents, and NONE players are skipped.
	/// </summary>
	public void UpdateSelectedHero() {
		foreach (var player in multiplayerSetupMatch.playersDataDict.Values) {
			if (player.TeamColor == PlayerData.TEAM_COLOR.BLUE) {
				if (player.MyHeroStats != null) {
					bluePlayerHero[player.MyIndexTeam].Text = player.MyHeroStats.displayName;
					bluePlayerHeroIcon[player.MyIndexTeam].SetMaterial(player.MyHeroStats.heroIconsMaterial);
					// The UV_HERO_ICON rectangle supplies the sprite size from its width and
					// height and the lower-left pixel in the material from its x and y. This also
					// undoes the zero size set on reset.
					bluePlayerHeroIcon[player.MyIndexTeam].SetPixelDimensions(new Vector2(Constants.UV_HERO_ICON.width, Constants.UV_HERO_ICON.height));
					bluePlayerHeroIcon[player.MyIndexTeam].SetLowerLeftPixel(new Vector2(Constants.UV_HERO_ICON.x, Constants.UV_HERO_ICON.y));
				}
			}
			else if (player.TeamColor == PlayerData.TEAM_COLOR.RED) {
				if (player.MyHeroStats != null) {
					redPlayerHero[player.MyIndexTeam].Text = player.MyHeroStats.displayName;
					redPlayerHeroIcon[player.MyIndexTeam].SetMaterial(player.MyHeroStats.heroIconsMaterial);
					redPlayerHeroIcon[player.MyIndexTeam].SetPixelDimensions(new Vector2(Constants.UV_HERO_ICON.width, Constants.UV_HERO_ICON.height));
					redPlayerHeroIcon[player.MyIndexTeam].SetLowerLeftPixel(new Vector2(Constants.UV_HERO_ICON.x, Constants.UV_HERO_ICON.y));
				}
			}				
		}
	}
}
