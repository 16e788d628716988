/*
 * Runs the multiplayer lobby: its promotion list and its play and invite buttons. Start creates
 * the list items from prefabs and stores the created instances back into the same fields, so later
 * removals act on the list items. UpdateLobby picks one of three states (active subscription, free
 * matches left, none), then sets the information text, moves both buttons and drops offers that no
 * longer apply. Other methods remove single cards or forward a price refresh to the single-match
 * card.
 */
using System;
using UnityEngine;

public class MultiplayerLobbyState : MonoBehaviour
{
	private enum STATE
	{
		SUBSCRIPTION,
		FREE_MATCHES,
		NO_MATCHES
	}

	private MultiplayerLobbyState.STATE matchState;

	public UIScrollList promotionList;

	public GameObject oneMonth;

	public GameObject oneMatch;

	public GameObject unlockAllHeroes;

	public GameObject unlockPillbug;

	public GameObject[] crystalsPackage;

	public GameObject betaPopUp;

	public GameObject heroCardTemplate;

	public SpriteText betaMessage;

	private MultiplayerSetupMatch multiplayerSetupMatch;

	public SpriteText informationText;

	public Transform playNowBtn;

	public Transform inviteBtn;

	private void Start()
	{
		this.multiplayerSetupMatch = GameObject.Find("MultiplayerSetupMatch").GetComponent<MultiplayerSetupMatch>();
		// The beta pop-up is destroyed at start, before any list items are created.
		UnityEngine.Object.DestroyImmediate(this.betaPopUp, false);
		// The unlock-all offer is added only outside the FREE version and while the saved unlock
		// flag is not 1.
		if (Constants.VERSION != Constants.VERSIONS.FREE && Profile.instance.RestoreInt(SaveKey.UNLOCKED_IAP_ALL_HEROES) != 1)
		{
			this.unlockAllHeroes = this.promotionList.CreateItem(this.unlockAllHeroes, 0).gameObject;
		}
		for (int i = 0; i < this.crystalsPackage.Length; i++)
		{
			// Each field is replaced by its created instance, so RemoveItem later finds the list
			// item's container. Crystal packs go at indices 0, 1, … in order, and one-match and
			// one-month are then created at index 0.
			this.crystalsPackage[i] = this.promotionList.CreateItem(this.crystalsPackage[i], i).gameObject;
		}
		this.oneMatch = this.promotionList.CreateItem(this.oneMatch, 0).gameObject;
		this.oneMonth = this.promotionList.CreateItem(this.oneMonth, 0).gameObject;
	}

	public void AddHeroCard(HeroStats heroStats, HeroStats singlePlayer)
	{
		this.promotionList.CreateItem(this.heroCardTemplate).gameObject.GetComponent<MultiplayerPurchaseTemplate>().SetHeroStats(heroStats, singlePlayer);
	}

	public void UpdateLobby()
	{
		// Subscription is checked first, so while the server time is before expiry the free-match
		// count is never shown.
		if (MultiplayerSetupMatch.ServerTime < MultiplayerSetupMatch.DateTimeExpire)
		{
			this.matchState = MultiplayerLobbyState.STATE.SUBSCRIPTION;
		}
		else if (this.multiplayerSetupMatch.GetMatchesAvailable() > 0)
		{
			this.matchState = MultiplayerLobbyState.STATE.FREE_MATCHES;
		}
		else
		{
			this.matchState = MultiplayerLobbyState.STATE.NO_MATCHES;
		}
		MultiplayerLobbyState.STATE state = this.matchState;
		if (state != MultiplayerLobbyState.STATE.SUBSCRIPTION)
		{
			if (state != MultiplayerLobbyState.STATE.FREE_MATCHES)
			{
				if (state == MultiplayerLobbyState.STATE.NO_MATCHES)
				{
					// With no matches the text is cleared and both buttons move to z -2000, while
					// the purchase offers stay in the list.
					this.informationText.Text = string.Empty;
					Transform transform = this.playNowBtn;
					Vector3 localPosition = this.playNowBtn.localPosition;
					transform.localPosition = new Vector3(localPosition.x, localPosition.y, -2000f);
					Transform transform2 = this.inviteBtn;
					Vector3 localPosition2 = this.inviteBtn.localPosition;
					transform2.localPosition = new Vector3(localPosition2.x, localPosition2.y, -2000f);
				}
			}
			else
			{
				// Example: 3 free matches gives the free-matches string followed by "3".
				this.informationText.Text = Strings.MULTIPLAYER_FREE_MATCHES_AVAILABLE + this.multiplayerSetupMatch.GetMatchesAvailable().ToString();
				Transform transform3 = this.playNowBtn;
				Vector3 localPosition3 = this.playNowBtn.localPosition;
				transform3.localPosition = new Vector3(localPosition3.x, localPosition3.y, 0f);
				Transform transform4 = this.inviteBtn;
				Vector3 localPosition4 = this.inviteBtn.localPosition;
				transform4.localPosition = new Vector3(localPosition4.x, localPosition4.y, 0f);
				// The null check skips a card that is already gone from an earlier call.
				if (this.oneMatch != null)
				{
					this.promotionList.RemoveItem(this.oneMatch.GetComponent<UIListItemContainer>(), true);
				}
			}
		}
		else
		{
			this.informationText.Text = Strings.MULTIPLAYER_SUBSCRIPTION_AVAILABLE + MultiplayerSetupMatch.DateTimeExpire.ToShortDateString();
			Transform transform5 = this.playNowBtn;
			Vector3 localPosition5 = this.playNowBtn.localPosition;
			transform5.localPosition = new Vector3(localPosition5.x, localPosition5.y, 0f);
			Transform transform6 = this.inviteBtn;
			Vector3 localPosition6 = this.inviteBtn.localPosition;
			transform6.localPosition = new Vector3(localPosition6.x, localPosition6.y, 0f);
			// During a subscription both the one-month and the single-match offers are removed.
			if (this.oneMonth != null)
			{
				this.promotionList.RemoveItem(this.oneMonth.GetComponent<UIListItemContainer>(), true);
			}
			if (this.oneMatch != null)
			{
				this.promotionList.RemoveItem(this.oneMatch.GetComponent<UIListItemContainer>(), true);
			}
		}
	}

	public void BringBackInvite()
	{
		Vector3 localPosition = this.inviteBtn.localPosition;
		// Only the invite button is restored to z 0; the play button is left where UpdateLobby put
		// it.
		this.inviteBtn.localPosition = new Vector3(localPosition.x, localPosition.y, 0f);
	}

	public void RemovePillBugCard()
	{
		this.promotionList.RemoveItem(this.unlockPillbug.GetComponent<UIListItemContainer>(), true);
	}

	public void RemoveUnlockAllHeroes()
	{
		this.promotionList.RemoveItem(this.unlockAllHeroes.GetComponent<UIListItemContainer>(), true);
	}

	public void UpdateMatchPrice()
	{
		if (this.oneMatch != null)
		{
			// SendMessage also reaches the private UpdateMatchPrice on
			// MultiplayerPurchaseTemplate; DontRequireReceiver avoids an error when nothing
			// handles it.
			this.oneMatch.SendMessage("UpdateMatchPrice", SendMessageOptions.DontRequireReceiver);
		}
	}
}
