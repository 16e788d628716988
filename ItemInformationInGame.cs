/*
 * Fills the in-match store list. It puts a spacer row first and last, with a row for each
 * GameObject in MultiPlayerStoreManager's inGameStoreItems between them. It then loads each item
 * named in Constants.IN_GAME_STORE_ITEMS, restores the ItemAutoID that ItemInformation saved, and
 * only for items whose sName is not yet in the manager's list does it spawn a copy, add it to that
 * list and give it a row.
 */
using UnityEngine;

public class ItemInformationInGame : MonoBehaviour {
    public UIScrollList lstStoreItems;
    public GameObject itemTemplate, emptySpace;
    
    /// <summary>
    /// Calling this again would add another full set of rows, because the list is never cleared
    /// here.
    /// </summary>
    void StartInGameItems(){
        lstStoreItems.CreateItem(emptySpace);
        //Add all items availables
        foreach(GameObject itemGo in MultiPlayerStoreManager.instance.inGameStoreItems){
            NetSkill item = itemGo.GetComponent<NetSkill>();
                       
            IUIListObject obj = lstStoreItems.CreateItem(itemTemplate);
            obj.gameObject.GetComponent<ItemTemplateInGame_MP>().SetTemplate(itemGo);
        }
        
        //Add two extra items to be configured into the store
        foreach(string itemName in Constants.IN_GAME_STORE_ITEMS){
            GameObject item = (Resources.Load("Items/"+itemName, typeof(GameObject))) as GameObject;
            NetSkill itemSkill = item.GetComponent<NetSkill>();
            // Reads the auto ID saved by the shop's start-up pass, so that pass must have run for
            // this item.
            itemSkill.ItemAutoID = Profile.instance.RestoreInt(itemSkill.sName+SaveKey.ITEM_TEMP_AUTOID);
            bool isIncluded = false;
            foreach(GameObject existingItem in MultiPlayerStoreManager.instance.inGameStoreItems){
                // Compares against the first NetSkill found in each existing object's children,
                // including inactive ones.
                if(itemSkill.sName==existingItem.GetComponentsInChildren<NetSkill>(true)[0].sName){
                    isIncluded = true;
                    break;
                }
            }
            if(!isIncluded){                
                // The copy is spawned far from the origin at (-5000, -5000, -5000), and it is this
                // instance, not the prefab, that goes into the shared list.
                GameObject itemGo = (GameObject)Instantiate(item,new Vector3(-5000f,-5000f,-5000f),Quaternion.identity);
                MultiPlayerStoreManager.instance.inGameStoreItems.Add(itemGo);                
                IUIListObject obj = lstStoreItems.CreateItem(itemTemplate);
                obj.gameObject.GetComponent<ItemTemplateInGame_MP>().SetTemplate(itemGo);
            }                
        }
        lstStoreItems.CreateItem(emptySpace);
    }
    
    /// <summary>
    /// Refreshes every row that has an ItemTemplateInGame_MP, which skips the two spacer rows.
    /// </summary>
    public void UpdateButtons(){
        for(int i=0;i<lstStoreItems.Count;i++){
            // Spacer entries have no ItemTemplateInGame_MP, hence the null check.
            if(lstStoreItems.GetItem(i).gameObject.GetComponent<ItemTemplateInGame_MP>()!=null)
                lstStoreItems.GetItem(i).gameObject.GetComponent<ItemTemplateInGame_MP>().UpdateButton();
        }            
    }
}
