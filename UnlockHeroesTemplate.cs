using UnityEngine;

/// <summary>
/// The hero list's card that sells, for real money, every hero or the Pill Bug alone. Its buy
/// button calls the hero list (HeroInformation), which asks the platform store.
/// </summary>
public class UnlockHeroesTemplate : MonoBehaviour
{
	public bool pillbugOnly;
	public SpriteText description;
	public SpriteText buyText;

	void Start()
	{
		UpdatePrice();
	}

	public void UpdatePrice()
	{
		description.Text = pillbugOnly ? Strings.MENU_UNLOCK_HERO_PILLBUG : Strings.MENU_UNLOCK_ALL_HEROES;
		buyText.Text = Strings.MENU_UNLOCK;
	}
}
