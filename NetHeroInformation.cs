/*
 * Fills a scroll list with one heroTemplate item per hero prefab loaded from the HeroesStats
 * resources folder, then appends lastItem at the end. Only heroes that cost crystals or gold, are
 * playable, or are marked coming soon get an item.
 */
using System;
using UnityEngine;

public class NetHeroInformation : MonoBehaviour
{
    public GameObject heroTemplate;
    public GameObject lastItem;
    private UIScrollList scrollList;

    private void Awake()
    {
        scrollList = this.GetComponent<UIScrollList>();
        UnityEngine.Object[] heroes = Resources.LoadAll("HeroesStats", typeof(GameObject));

        for (int i = 0; i < heroes.Length; i++)
        {
            GameObject item = heroes[i] as GameObject;
            HeroStats myStats = item.GetComponent<HeroStats>();

            if (myStats.crystals != 0 || myStats.gold != 0 || myStats.playable || myStats.comingSoon)
            {
                IUIListObject go = scrollList.CreateItem(heroTemplate);
                // The index passed is the position in the loaded array, so skipped heroes leave
                // gaps in the numbering.
                go.gameObject.GetComponent<HeroSelectionTemplate>().SetTemplate(myStats, i, false);
            }
            
            heroes[i] = null;
        }

        scrollList.CreateItem(lastItem);
        heroes = null;
    }
}
