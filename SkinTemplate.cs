using UnityEngine;

/// <summary>
/// A skin card of a hero. skinID is the profile key saved as 1 once the skin is bought; a free
/// skin needs none. The price is in gold when isGold, else in crystals.
/// </summary>
public class SkinTemplate : MonoBehaviour
{
	public HeroStats myHeroStats;
	public int intIndex;
	public string skinID;
	public bool isFree;
	public bool isGold;
	public int price;
	public bool isSelected;
	public SimpleSprite skinImage;
	public SpriteText priceText;

	public void SetSkin()
	{
		if(skinImage != null && myHeroStats != null)
			skinImage.Setup(1, 1, myHeroStats.SkinRegion(intIndex), new Vector2(myHeroStats.skinWidht, myHeroStats.skinHeight));
		if(priceText != null) {
			if(isFree || Profile.instance.RestoreInt(skinID) == 1)
				priceText.Text = string.Empty;
			else
				priceText.Text = price + " " + (isGold ? "#" : "@");
		}
	}
}
