/*
 * Tracks a hero's four skill slots and five item slots: the GameObjects behind them, their levels,
 * item quantities, per-slot state and the HUD icons that show them. Skill and item prefabs are
 * spawned on the server through uLink.Network.Instantiate with the slot index and this view's ID
 * as instantiation data, and SetSkillSlot or SetItemSlot bind a spawned object to a slot, pointing
 * its NetSkill at this hero and wiring HUD widgets found by name. Use requests act only on the
 * server, which checks slot state and hero behaviour and then relays the use to every other peer
 * through ProxyUseSkill or ProxyUseItem. Item level and quantity changes are mirrored between
 * server and owner through the SyncItemLevel and SyncItemQuantity RPCs. On the player's hero
 * StartMe must run before the item HUD methods, because it fills itemSlots and itemQuantityTexts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class NetSkillController : uLink.MonoBehaviour
{
    /// <summary>
    /// SKILL is compared with the behaviour's active state name in UseSkill and UseItem, so a use
    /// request is dropped while the hero is already in that state.
    /// </summary>
    const string SKILL = "Skill";
    const string USE_SKILL = "UseSkill";
    const string ITEM = "Item";
    const string USE_ITEM = "UseItem";    

    //States
    public enum state
    {
        /// <summary>
        /// Ready is the only state in which UseSkill and UseItem go ahead; Empty marks an item slot
        /// holding nothing and is every item slot's starting value.
        /// </summary>
        Ready,
        Anticipation,
        Using,
        InCooldown,
        Empty        
    };

    /// <summary>
    /// Not allocated in this class, so it must hold at least four entries before CheckDoubleTap,
    /// ResetSkills or UseSkill index it.
    /// </summary>
    public state[] skillState; // Vetor de states para cada Skill
    public state[] itemState; // Vetor de states para cada Item        
    /// <summary>
    /// Set true by CheckDoubleTap when any skill is in Anticipation; nothing in this class sets it
    /// back to false.
    /// </summary>
    public bool isSecondTap;
    private string skillName;    

    /// <summary>
    /// Skill slots are indexed 0 to 3; index 3 is the ultimate, capped at 6 levels, while the
    /// others cap at 8.
    /// </summary>
    public GameObject[] skill = new GameObject[4];
    /// <summary>
    /// A level of 0 means the skill is not learned: UseSkill refuses it, while slot setup still
    /// gives its NetSkill level 1 (indexLevel 0).
    /// </summary>
    public int[] skillLevels = new int[4];
    public int[] maxSkillLevels = new int[4];
    /// <summary>
    /// Replaced in Awake by the Constants arrays; each rect gives a pixel size and lower-left pixel
    /// inside the hero icon material.
    /// </summary>
    private Rect[] normalIcons = new Rect[4];
    private Rect[] grayIcons = new Rect[4];
    /// <summary>
    /// initiated is set when SetSkillSlot binds a slot and started when StartMe runs; whichever
    /// happens second sends "StartMe" to the slot's objects, so each slot is started exactly once
    /// both are true.
    /// </summary>
    public bool[] initiated = new bool[4];
    public bool[] started = new bool[4];
    /// <summary>
    /// For an item whose itemMaxLevels entry is above 1, itemLevels is what counts and is shown;
    /// otherwise itemQuantity holds the remaining charges.
    /// </summary>
    public GameObject[] items = new GameObject[5];
    public int[] itemLevels = new int[5];
    public int[] itemMaxLevels = new int[5];
    public int[] itemQuantity = new int[5];
    /// <summary>
    /// Filled by StartMe only on the player's own hero; every client-side item HUD call indexes
    /// these.
    /// </summary>
    private Transform[] itemSlots = new Transform[5];
    private SpriteText[] itemQuantityTexts = new SpriteText[5];
    private Rect[] itemNormalIcons = new Rect[5];
    private Rect[] itemGrayIcons = new Rect[5];

    GameObject newSkillLevel;
    private NetSkill tmpSkill;
    /// <summary>
    /// Gets one entry per SetSkillSlot call; ForceHideCancel walks it.
    /// </summary>
    public List<GameObject> cancelIcon = new List<GameObject>();
    public List<GameObject> itemCancelIcon = new List<GameObject>();

    private NetAttributesController attributes;

    //Sprites que contem as iamgens dos buttons
    private SimpleSprite[] skillIcons;
    private SimpleSprite[] itemIcons;


    /// <summary>
    /// Remembers the last requested gray state even when the icon itself was not changed.
    /// </summary>
    public bool[] inGray = {false, false, false, false};
    public bool[] itemInGray = {false, false, false, false, false};

    /// <summary>
    /// Drops the skill and icon references so the destroyed controller holds none.
    /// </summary>
    void OnDestroy()
    {
        cancelIcon.Clear();
        for (int i = 0; i < 4; i++)
        {             
            skill[i] = null;
            skillIcons[i] = null;
        }          
    }

    /// <summary>
    /// Allocates the icon and item-state arrays and marks every item slot Empty, so CanUseItem and
    /// UseItem refuse until SetItemSlot fills a slot.
    /// </summary>
    void Awake()
    {
        skillIcons = new SimpleSprite[4];
        itemIcons = new SimpleSprite[5];
        itemState = new state[5];
        attributes = gameObject.GetComponent<NetAttributesController>();
        for (int i = 0; i < itemState.Length; i++)
        {
            itemState[i] = state.Empty;
        }
        // Takes the shared Constants arrays in place of the four-element arrays built by the field
        // initialisers; Grayscale and SetSkillSlot index them by skill slot.
        normalIcons = Constants.UV_SKILL_ICONS;
        grayIcons = Constants.UV_SKILL_ICONS_SEPIA;
    }

    /// <summary>
    /// GetComponent is called on the slot object itself, which works because SetSkillSlot and
    /// SetItemSlot store the object that carries NetSkill rather than the spawned root.
    /// </summary>
    public void DeactivateAllPassive()
    {
        for (int i = 0; i < skill.Length; i++)
        {
            if(skill[i] != null && skill[i].GetComponent<NetSkill>().isPassive)
            {
                skill[i].SendMessage ("DeactivatePassive");
            }
        }
        for (int i = 0; i < items.Length; i++)
        {
            if (items[i] != null && items[i].GetComponent<NetSkill>().isPassive)
            {
                items[i].SendMessage("DeactivatePassive");
            }
        }
    }

    /// <summary>
    /// Mirror of DeactivateAllPassive: every non-empty skill or item slot whose NetSkill is passive
    /// receives "ActivatePassive".
    /// </summary>
    public void ActivateAllPassive()
    {
        for (int i = 0; i < skill.Length; i++)
        {
            if (skill[i] != null)
            {
                if(skill[i].GetComponent<NetSkill>().isPassive)
                {
                    skill[i].SendMessage("ActivatePassive");
                }
            }
        }
        for (int i = 0; i < items.Length; i++)
        {
            if (items[i] != null && items[i].GetComponent<NetSkill>().isPassive)
            {
                items[i].SendMessage("ActivatePassive");
            }
        }
    }

    ///<summary>
    ///Creates a Skill and assings its index.
    /// </summary>
    public void StartSkillController()
    {
        // Only the server spawns skills; each prefab is placed at x 5000, owned by this view's
        // owner, and carries its slot index and this view's ID as instantiation data.
        if (uLink.Network.isServer)
        {
            for (int i = 0; i < skillLevels.Length; i++)
            {
                int level;
                if (skillLevels[i] <= 0)
                {
                    level = 1;
                }
                else
                {
                    level = skillLevels[i];
                }
                uLink.Network.Instantiate(this.uLinkNetworkView().owner, skill[i], skill[i], skill[i], new Vector3(5000f, 0f, 0f), Quaternion.identity, 0, new object[2] { i, this.uLinkNetworkView().viewID });
            }
        }
    }

    /// <summary>
    /// Binds a spawned skill object to slot i, sets its starting level and hero, then points the
    /// HUD slot's icon and button at it.
    /// </summary>
    public void SetSkillSlot (int i, GameObject go)
    {
        int level;
        if (skillLevels[i] <= 0)
        {
            level = 1;
        }
        else
        {
            level = skillLevels[i];
        }

        // The passed object may be a parent; the slot then keeps the object that actually carries
        // NetSkill, so later GetComponent<NetSkill> calls on skill[i] find it.
        skill[i] = go;
        NetSkill scriptNetSkill = skill[i].GetComponentInChildren<NetSkill>();
        skill[i] = scriptNetSkill.gameObject;         
        // indexLevel is zero-based: level 1 gives 0, and an unlearned skill (level 0, raised to 1
        // above) also gets 0.
        scriptNetSkill.indexLevel = level-1;
        scriptNetSkill.hero = gameObject;

        if (i == 3) // 3 = ultimate skill (por isso o número mágico)
        {
            maxSkillLevels[i] = 6;
        }
        else
        {
            maxSkillLevels[i] = 8;
        }
        initiated[i] = true;
        // If StartMe has already run, start the skill now; otherwise StartMe will start it.
        if (started[i] == true)
        {
            go.BroadcastMessage("StartMe", SendMessageOptions.DontRequireReceiver);
        }
        // For i = 0 this looks up "Skill01Slot"; that HUD object must exist, or slot is null and
        // the next line throws.
        GameObject slot = GameObject.Find("Skill0" + (i+1).ToString() + "Slot");
        skillIcons[i] = slot.transform.FindChild("Icon").GetComponent<SimpleSprite>();
        skillIcons[i].SetMaterial(attributes.heroStats.heroIconsMaterial);
        skillIcons[i].SetPixelDimensions(new Vector2(normalIcons[i].width, normalIcons[i].height));
        skillIcons[i].SetLowerLeftPixel(new Vector2(normalIcons[i].x, normalIcons[i].y));
        GameObject cancel = GameObject.Find("Skill0" + (i+1).ToString() + "Slot/Cancel");
        // Calling this twice for the same slot adds that slot's cancel icon twice.
        cancelIcon.Add(cancel);
        cancel.active = true;

        attributes.ChangeUI();
        slot.GetComponent<EZButtonParameters>().Target = GameObject.Find("InputManager");
    }

    /// <summary>
    /// A null object clears slot i back to Empty and hides it; any other object is bound to the
    /// slot as a new item at level 1 with one charge.
    /// </summary>
    public void SetItemSlot(int i, GameObject go)
    {
        if (go == null)
        {
            items[i] = null;
            itemMaxLevels[i] = 0;
            itemState[i] = state.Empty;
            SetItemSlotActive(i, false);
            attributes.ChangeUI();
        }
        else
        {
            // Registers the object with the store manager before the slot takes it over.
            MultiPlayerStoreManager.instance.SetUsingItem(go);
            items[i] = go;
            NetSkill scriptNetItem = items[i].GetComponentInChildren<NetSkill>();
            itemLevels[i] = 1;
            scriptNetItem.indexLevel = itemLevels[i] - 1;
            itemMaxLevels[i] = scriptNetItem.itemMaxLevel;
            items[i] = scriptNetItem.gameObject;
            scriptNetItem.hero = gameObject;            

            itemNormalIcons[i] = scriptNetItem.picture;
            itemGrayIcons[i] = scriptNetItem.grayPicture;
            itemState[i] = state.Ready;

            itemQuantity[i] = 1;
            // A levelled item saves its level and a consumable its quantity; right after binding
            // both are 1.
            if (scriptNetItem.itemMaxLevel > 1)
            {
                MultiPlayerStoreManager.instance.SaveItemQuantity(scriptNetItem.sName, itemLevels[i]);
            }
            else
            {
                MultiPlayerStoreManager.instance.SaveItemQuantity(scriptNetItem.sName, itemQuantity[i]);
            }

            items[i].SendMessage("StartMe", SendMessageOptions.DontRequireReceiver);

            // The HUD work runs only on clients, and uses itemSlots and itemQuantityTexts, which
            // StartMe fills only for the player's hero.
            if (uLink.Network.isServer == false)
            {
                scriptNetItem.myInGameTemplate.SetNewAttributes(scriptNetItem);
                itemIcons[i] = itemSlots[i].FindChild("Icon").GetComponent<SimpleSprite>();                

                attributes.ChangeUI();
                itemSlots[i].GetComponent<EZButtonParameters>().Target = GameObject.Find("InputManager");

                if (itemMaxLevels[i] > 1)
                {
                    itemQuantityTexts[i].Text = itemLevels[i].ToString();
                }
                else
                {
                    itemQuantityTexts[i].Text = itemQuantity[i].ToString();
                }

                UpdateItemsHUD();
            }
            SetItemSlotActive(i, true);
        }
    }

    /// <summary>
    /// Changes a slot's visibility only on a client and only while the store is closed; in every
    /// other case the slot is left as it is.
    /// </summary>
    private void SetItemSlotActive(int slot, bool active)
    {
        if (uLink.Network.isClient)
        {
            if (!MultiPlayerStoreManager.instance.isOpened)
            {
                itemSlots[slot].gameObject.SetActiveRecursively(active);
            } 
        }
    }

    /// <summary>
    /// Redraws every item slot of the player's hero: filled slots show their level or charges and
    /// are shown, and empty slots are hidden. For example, a levelled item at level 2 shows "2",
    /// and a consumable with 4 charges shows "4".
    /// </summary>
    public void UpdateItemsHUD()
    {
        if (attributes.isPlayer && uLink.Network.isClient)
        {
            for (int i = 0; i < itemState.Length; i++)
            {
                if (itemState[i] != state.Empty && items[i] != null)
                {
                    if (itemMaxLevels[i] > 1)
                    {
                        itemQuantityTexts[i].Text = itemLevels[i].ToString();        
                    } 
                    else
                    {
                        itemQuantityTexts[i].Text = itemQuantity[i].ToString();
                    }
                    if (!MultiPlayerStoreManager.instance.isOpened)
                    {
                        SetItemSlotActive(i, true);
                    }
                    // The store slots and buttons are refreshed once per filled item slot, not
                    // once per call.
                    MultiPlayerStoreManager.instance.UpdateStoreSlots();
                    MultiPlayerStoreManager.instance.UpdateButtons();
                }
                else
                {
                    SetItemSlotActive(i, false);
                }
            }
        }
    }

    /// <summary>
    /// On the server a passive item is switched off before the slot is cleared; an empty slot is
    /// left untouched.
    /// </summary>
    public void RemoveItem(int slot)
    {
        if (items[slot] != null)
        {
            if (uLink.Network.isServer)
            {
                if (items[slot].GetComponent<NetSkill>().isPassive)
                {
                    items[slot].SendMessage("DeactivatePassive", SendMessageOptions.DontRequireReceiver);
                }
            }
            SetItemSlot(slot, null);    
        }       
    }

    /// <summary>
    /// Raises slot index by one step and reports whether anything changed. Levelled items gain a
    /// level up to their cap: with itemMaxLevels 3 and level 2, indexLevel goes from 1 to 2,
    /// itemLevels becomes 3 and true is returned, and the next call returns false. Consumables gain
    /// one charge with no cap.
    /// </summary>
    public bool AddItem(int index)
    { 
        // não é para add pq é item que dá level
        if (itemMaxLevels[index] > 1)
        {
            if (itemLevels[index] >= itemMaxLevels[index])
            {
                return false;
            }
            if (itemState[index] != state.Empty && items[index] != null)
            {
                NetSkill skill = items[index].GetComponent<NetSkill>();
                if (skill.indexLevel < skill.itemMaxLevel - 1)
                {
                    if(skill.isPassive)
                    {
                        // The passive is switched off before the level changes and back on after,
                        // so its effect is taken off at the old level and put back at the new one.
                        skill.DisablePassive();
                        skill.indexLevel++;
                        itemLevels[index] = skill.indexLevel + 1;
                        skill.EnablePassive();
                    }
                    else
                    {
                        skill.indexLevel++;
                        itemLevels[index] = skill.indexLevel + 1;
                    }
                    // The server tells the owning client and a client tells the server; the
                    // receiver's SyncItemLevel only sets the level and sends nothing, so the
                    // update does not bounce back.
                    if (uLink.Network.isServer)
                    {
                        networkView.RPC("SyncItemLevel", uLink.RPCMode.Owner, index, itemLevels[index]);
                    }
                    else
                    {
                        networkView.RPC("SyncItemLevel", uLink.RPCMode.Server, index, itemLevels[index]);
                        UpdateItemsHUD();
                    }

                    return true;
                }
            }
            return false;
        }
        else // senão é item caridade
        {
            // The NetSkill copy of the quantity is kept equal to the controller's array.
            if (itemState[index] != state.Empty && items[index] != null)
            {
                itemQuantity[index] += 1;
                items[index].GetComponent<NetSkill>().itemQuantity = itemQuantity[index];

                if (uLink.Network.isServer)
                {
                    networkView.RPC("SyncItemQuantity", uLink.RPCMode.Owner, index, itemQuantity[index]);
                }
                else
                {
                    networkView.RPC("SyncItemQuantity", uLink.RPCMode.Server, index, itemQuantity[index]);
                    UpdateItemsHUD();
                }

                return true;
            }
            return false;
        }        
    }

    //Sync autoLevelItem Qnt for multiplayer
    public void SyncLevelQuantity(int index, int level_quantity)
    {
        // não é para add pq é item que dá level
        if (itemMaxLevels[index] > 1)
        {
            // level_quantity is written as the zero-based indexLevel, so 2 gives itemLevels 3; the
            // update happens only while the current indexLevel is below itemMaxLevel - 1.
            if (itemState[index] != state.Empty && items[index] != null)
            {
                NetSkill skill = items[index].GetComponent<NetSkill>();
                if (skill.indexLevel < skill.itemMaxLevel - 1)
                {
                    if (skill.isPassive)
                    {
                        skill.DisablePassive();
                        skill.indexLevel = level_quantity;
                        itemLevels[index] = skill.indexLevel + 1;
                        skill.EnablePassive();
                    }
                    else
                    {
                        skill.indexLevel = level_quantity;
                        itemLevels[index] = skill.indexLevel + 1;
                    }
                    if (uLink.Network.isServer)
                    {
                        networkView.RPC("SyncItemLevel", uLink.RPCMode.Owner, index, itemLevels[index]);                        
                    }
                    else
                    {
                        networkView.RPC("SyncItemLevel", uLink.RPCMode.Server, index, itemLevels[index]);
                        UpdateItemsHUD();
                    }                    
                }
            }
        }
        else // senão é item caridade
        {
            if (itemState[index] != state.Empty && items[index] != null)
            {
                // For consumables the received value replaces the quantity outright instead of
                // adding to it.
                itemQuantity[index] = level_quantity;
                items[index].GetComponent<NetSkill>().itemQuantity = itemQuantity[index];

                if (uLink.Network.isServer)
                {
                    networkView.RPC("SyncItemQuantity", uLink.RPCMode.Owner, index, itemQuantity[index]);
                }
                else
                {
                    networkView.RPC("SyncItemQuantity", uLink.RPCMode.Server, index, itemQuantity[index]);
                    UpdateItemsHUD();
                }
            }
        }
    }

    /// <summary>
    /// Receives a one-based level and stores it both in itemLevels and as the zero-based
    /// indexLevel, so level 3 gives indexLevel 2; the slot must hold an item.
    /// </summary>
    [RPC]
    private void SyncItemLevel(int index, int level)
    {
        NetSkill scriptSkill = items[index].GetComponent<NetSkill>();
        if (scriptSkill.isPassive)
        {
            scriptSkill.DisablePassive();            
            itemLevels[index] = level;
            scriptSkill.indexLevel = level - 1;
            scriptSkill.EnablePassive();
        }
        else
        {
            itemLevels[index] = level;
            scriptSkill.indexLevel = level - 1; 
        }
    }

    /// <summary>
    /// Applies the other side's quantity to both copies and redraws the HUD, sending nothing back.
    /// </summary>
    [RPC]
    private void SyncItemQuantity(int index, int quantity)
    {
        Debug.Log(quantity);
        itemQuantity[index] = quantity;
        items[index].GetComponent<NetSkill>().itemQuantity = quantity;
        UpdateItemsHUD();
    }

    /// <summary>
    /// Fills item slot i with the object stored under key index in the store manager's usedItems,
    /// instead of spawning a new one, and resets it to level 1 with one charge. A client then asks
    /// the server to do the same through ReUseItemServer. Returns false if no key matches, in which
    /// case an occupied slot has already been cleared.
    /// </summary>
    public bool ReUseItem(int index, int i)
    {
        if (items[i] != null)
        {
            RemoveItem(i);                
        }
        foreach (KeyValuePair<int, GameObject> usedItem in MultiPlayerStoreManager.instance.usedItems)
        {
            if (usedItem.Key == index)
            {
                items[i] = usedItem.Value;
                NetSkill scriptNetItem = items[i].GetComponentInChildren<NetSkill>();                
                items[i] = scriptNetItem.gameObject;
                itemLevels[i] = 1;
                scriptNetItem.indexLevel = itemLevels[i] - 1;
                itemMaxLevels[i] = scriptNetItem.itemMaxLevel;
                scriptNetItem.hero = gameObject;

                itemNormalIcons[i] = scriptNetItem.picture;
                itemGrayIcons[i] = scriptNetItem.grayPicture;
                itemState[i] = state.Ready;

                itemQuantity[i] = 1;
                scriptNetItem.itemQuantity = itemQuantity[i];
        
                if (uLink.Network.isServer == false)
                {
                    itemIcons[i] = itemSlots[i].FindChild("Icon").GetComponent<SimpleSprite>();
                    attributes.ChangeUI();

                    if (itemMaxLevels[i] > 1)
                    {
                        itemQuantityTexts[i].Text = itemLevels[i].ToString();
                    }
                    else
                    {
                        itemQuantityTexts[i].Text = itemQuantity[i].ToString();
                    }
                    UpdateItemsHUD();

                    networkView.RPC("ReUseItemServer", uLink.RPCMode.Server, index, i);
                }

                items[i].SendMessage("StartMe");
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Server side of ReUseItem: it clears slot i, binds the stored object under key index the same
    /// way and shows the slot.
    /// </summary>
    [RPC]
    private void ReUseItemServer(int index, int i)
    {
        if (items[i] != null)
        {
            RemoveItem(i);
        }
        foreach (KeyValuePair<int, GameObject> usedItem in MultiPlayerStoreManager.instance.usedItems)
        {
            if (usedItem.Key == index)
            {
                items[i] = usedItem.Value;
                NetSkill scriptNetItem = items[i].GetComponentInChildren<NetSkill>();
                items[i] = scriptNetItem.gameObject;                
                itemLevels[i] = 1;
                scriptNetItem.indexLevel = itemLevels[i] - 1;
                itemMaxLevels[i] = scriptNetItem.itemMaxLevel;
                scriptNetItem.hero = gameObject;

                itemNormalIcons[i] = scriptNetItem.picture;
                itemGrayIcons[i] = scriptNetItem.grayPicture;
                itemState[i] = state.Ready;

                itemQuantity[i] = 1;
        
                items[i].SendMessage("StartMe", SendMessageOptions.DontRequireReceiver);

                SetItemSlotActive(i, true);
            }
        }
    }

    /// <summary>
    /// Clients ask the server to spawn store item index for the given item slot.
    /// </summary>
    public void CreateItem(int index, int slot)
    {
        this.networkView.RPC("InstantiateItem", uLink.RPCMode.Server, index, slot);
    }

    [RPC]
    public void InstantiateItem(int index, int slot)
    {
        // The store item is spawned at x 5000 for this view's owner, with the slot and this view's
        // ID as instantiation data, the same way StartSkillController spawns skills.
        GameObject itemObject = MultiPlayerStoreManager.instance.inGameStoreItems[index];
        uLink.Network.Instantiate(this.uLinkNetworkView().owner, itemObject, itemObject, itemObject, new Vector3(5000f, 0f, 0f), Quaternion.identity, 0,
                            new object[2] { slot, this.uLinkNetworkView().viewID });
    }

    /// <summary>
    /// A consumable with no charges left is cleared out of its slot; a levelled item, or a
    /// consumable with charges left, goes back to Ready. For example, a consumable at quantity 0 is
    /// emptied, while the same item at 2 is made Ready.
    /// </summary>
    public void SetItemReady(int slot)
    {
        if (itemMaxLevels[slot] <= 1 && itemQuantity[slot] <= 0)
        {
            itemState[slot] = state.Empty;
            SetItemSlot(slot, null);
        }
        else
        {
            itemState[slot] = state.Ready;
        }
    }

    /// <summary>
    /// Spends one charge of a consumable that still has charges; levelled items are not touched.
    /// The quantity text is written directly, so this needs the HUD references that StartMe sets
    /// up.
    /// </summary>
    public void ConfirmItemActivation(int index)
    {
        if (itemMaxLevels[index] <= 1 && itemQuantity[index] > 0)
        {
            itemQuantity[index]--;
            items[index].GetComponent<NetSkill>().itemQuantity = itemQuantity[index];
            itemQuantityTexts[index].Text = itemQuantity[index].ToString();
        }
    }

    public bool CanUseItem(int index)
    {
        // Empty is checked first, so the later NetSkill lookup never runs on an empty slot.
        if (itemState[index] == state.Empty)
        {
            return false;
        }
        else if (itemState[index] == state.InCooldown)
        {
            return false;
        }
        else if (items[index].GetComponent<NetSkill>().isPassive)
        {
            return false;
        }
        else if(itemMaxLevels[index] > 1)
        {
            return true;
        }
        else if (itemQuantity[index] > 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// The ultimate (slot 3) needs hero level 5 × (current skill level + 1): 5 to learn it, then
    /// 10, and so on, up to skill level 6. The other skills need 2 × level + 1: 1, then 3, then 5,
    /// up to level 8. At least one skill point is always required.
    /// </summary>
    public bool CheckLevelUp(int skillIndex) //skillIndex é do array, que começa em 0, porém já foi somado no início
    {
        if (attributes.skillPoints <= 0)
        {
            return false;
        }

        if (skillIndex == 3) // skill suprema, por isso o número mágico
        {
            if (attributes.levelCurrent >= 5 * (skillLevels[skillIndex] + 1) && skillLevels[skillIndex] < 6 && attributes.skillPoints > 0)
            {
                return true;
            }
        }
        else if (attributes.levelCurrent >= 2*skillLevels[skillIndex] + 1 && skillLevels[skillIndex] < 8 &&  attributes.skillPoints > 0)
        {
            return true;
        }
        return false;     
    }
    
    /// <summary>
    /// Applies the same rule as CheckLevelUp, and returns without change for a slot that
    /// SetSkillSlot has not bound yet.
    /// </summary>
    public void LevelUpSkill(int skillIndex) //skillIndex é do array, que começa em 0, porém já foi somado no início
    {
        if (!initiated[skillIndex])
        {
            return;
        }

        if (attributes.skillPoints <= 0)
        {
            return;
        }

        if (skillIndex == 3)//ultimate skill, por isso o número mágico
        {
            if (attributes.levelCurrent >= 5 * (skillLevels[skillIndex] + 1) && skillLevels[skillIndex] < 6 && attributes.skillPoints > 0) //atualmente as ultimates upam de nível nos lvl 5,10,15,20,25,30
            {
                attributes.skillPoints--;
                
                // The remaining-points message appears only for the player's hero, and only while
                // points are left after spending this one.
                if (attributes.isPlayer && attributes.skillPoints > 0)
                {
                    NetSceneInitializer.instance.ShowMessage(attributes.skillPoints.ToString() + Strings.EVENT_FEEDBACK_INCREASE_SKILL_LEVEL);
                }               

                skillLevels[skillIndex] = skillLevels[skillIndex] + 1;
                // The NetSkill keeps the zero-based copy: skill level 3 gives indexLevel 2.
                skill[skillIndex].GetComponent<NetSkill>().indexLevel = skillLevels[skillIndex] - 1;
                // Moves the next ultimate threshold on by five hero levels, matching the 5 ×
                // (level + 1) rule above.
                attributes.nextUltimateSkill += 5;
            }
        }
        else if (attributes.levelCurrent >= 2*skillLevels[skillIndex] + 1 && skillLevels[skillIndex] < 8 && attributes.skillPoints > 0) //atualmente as skills comuns upam de nível nos lvl 1,3,5,7,9,11,13,15  
        {
            attributes.skillPoints--;

            if (attributes.isPlayer && attributes.skillPoints > 0)
            {
                NetSceneInitializer.instance.ShowMessage(attributes.skillPoints.ToString() + Strings.EVENT_FEEDBACK_INCREASE_SKILL_LEVEL);
            }
            
            skillLevels[skillIndex] = skillLevels[skillIndex] + 1;            
            skill[skillIndex].GetComponent<NetSkill>().indexLevel = skillLevels[skillIndex] - 1;
        }
    }
        
    /// <summary>
    /// Any skill in Anticipation marks the next tap as a second tap.
    /// </summary>
    private void CheckDoubleTap()
    {
        for (int i = 0; i < 4; i++)
        {
            if (skillState[i] == state.Anticipation)
            {
                isSecondTap = true;
            }
        }
    }


    /// <summary>
    /// Only skills that are in Using or Anticipation and flagged in the attributes' resetSkill
    /// array receive "ResetScript"; all others are left running.
    /// </summary>
    public void ResetSkills()
    {
        for (int i = 0; i < 4; i++) //o 4 é número de skills
        {
             if (skillState[i] == state.Using || skillState[i] == state.Anticipation)
             {  
                 if (attributes.resetSkill[i])
                 {
                     skill[i].SendMessage("ResetScript");          
                 }
             }
        }
    }

    public void StartMe()
    {        
        // The HUD's item slots are the player's own hero's (another player's hero must not hide them).
        for (int i = 0; attributes.isPlayer && i < itemSlots.Length; i++)
        {
            // For i = 0 this looks up "Item01Slot", up to "Item05Slot"; each slot's Quantity text
            // and Cancel icon are cached and the slot is hidden until an item fills it.
            itemSlots[i] = GameObject.Find("Item0" + (i + 1).ToString() + "Slot").transform;
            itemQuantityTexts[i] = itemSlots[i].FindChild("Quantity").GetComponent<SpriteText>();
            // itemCancelIcon gains five entries each time StartMe runs.
            itemCancelIcon.Add(itemSlots[i].FindChild("Cancel").gameObject);            
            itemSlots[i].GetComponent<EZButtonParameters>().Target = GameObject.Find("InputManager");
            SetItemSlotActive(i, false);
        }

        // j follows the foreach so the started and initiated flags line up with the skill slots.
        int j = 0;
        foreach (GameObject go in skill)
        {                        
            started[j] = true;
            if (initiated[j])
            {
                // Broadcasts from the parent of the stored NetSkill object, which reaches the
                // whole spawned skill hierarchy; slots not yet bound only get their started flag,
                // and SetSkillSlot starts them later.
                go.transform.parent.BroadcastMessage("StartMe", SendMessageOptions.DontRequireReceiver);
            }
            j++;
        }        
    }

    /// <summary>
    /// Acts only on the server. A skill is used only if it is Ready, learned, the hero is not Dead,
    /// Zero HP or Stun, skills are not disabled, and the behaviour is not already in the Skill
    /// state.
    /// </summary>
    public void UseSkill(int index)
    {        
        if (uLink.Network.isServer) 
        {
            if (skillState[index] != NetSkillController.state.Ready)
            {
                return;
            }
            if (skillLevels[index] <= 0)
            {
                return;
            }
            if (attributes.behavior.ActiveStateName == "Dead" || attributes.behavior.ActiveStateName == "Zero HP" || attributes.behavior.ActiveStateName == "Stun")
            {                
                return;
            }
            if (skillState[index] == NetSkillController.state.InCooldown || skillState[index] == NetSkillController.state.Using)
            {
                return;
            }            
            if (attributes.disableSkills)
            {
                return;
            }

            if ((skillState[index] == NetSkillController.state.Ready) && (attributes.behavior.ActiveStateName != SKILL))
            {

                // The use is relayed to every other peer first and then run locally; ProxyUseSkill
                // runs the same NetSkill.UseSkill on those peers without repeating the checks.
                this.uLinkNetworkView().RPC<int>("ProxyUseSkill", uLink.RPCMode.Others, index);
                 skill[index].GetComponent<NetSkill>().UseSkill(index);
            }
        }
    }

    [RPC]
    public void ProxyUseSkill(int index)
    {
        skill[index].GetComponent<NetSkill>().UseSkill(index);  
    }

    /// <summary>
    /// Server-only, with the same gates as UseSkill applied to the item slot's state.
    /// </summary>
    public void UseItem(int index)
    {
        if (uLink.Network.isServer)
        {
            Debug.Log("Using Item: " + index);
            if (itemState[index] != state.Ready)
            {
                return;
            }
            print("0");
            if (itemState[index] == state.Empty)
            {
                return;
            }
            print("1");
            if (attributes.behavior.ActiveStateName == "Dead" || attributes.behavior.ActiveStateName == "Zero HP" || attributes.behavior.ActiveStateName == "Stun")
            {
                return;
            }
            print("2");
            if (itemState[index] == state.InCooldown || itemState[index] == state.Using)
            {
                return;
            }
            print("3");
            if (attributes.disableSkills)
            {
                return;
            }

            // Any exception during use is caught and logged together with the hero's behaviour and
            // its Fsm, so a failed item use does not stop the caller.
            try
            {
                if ((itemState[index] == state.Ready) && (attributes.behavior.ActiveStateName != SKILL))
                {
                    // For a hero that is not the player's, the item script is reset and the slot
                    // is put into Anticipation before use.
                    if (!attributes.isPlayer)
                    {
                        items[index].GetComponentInChildren<NetSkill>().ResetScriptz();
                        itemState[index] = state.Anticipation;
                        print("Item in Anticipation");
                    }
                    this.uLinkNetworkView().RPC<int>("ProxyUseItem", uLink.RPCMode.Others, index);
                    items[index].GetComponent<NetSkill>().UseItem(index);                
                }
            }
            catch(Exception e)
            {
                Debug.Log("ERRO OLHAR AQUI" + attributes.gameObject.name + index + "     " + e);
                Debug.Log(attributes.behavior);
                Debug.Log(attributes.behavior.Fsm);
            }
        }
    }

    /// <summary>
    /// Runs on the other peers after the server has accepted the item use, with no checks of its
    /// own.
    /// </summary>
    [RPC]
    public void ProxyUseItem(int index)
    {
        items[index].GetComponent<NetSkill>().UseItem(index);  
    }


    /// <summary>
    /// Always records the flag, but swaps the icon between its sepia and normal atlas rects only on
    /// the player's hero and only for a slot SetSkillSlot has already bound.
    /// </summary>
    public void Grayscale (int index, bool setGray)
    {        
        inGray[index] = setGray;
        if (attributes.isPlayer && initiated[index] == true)
        {
            if (setGray == true)
            {
                skillIcons[index].SetPixelDimensions(new Vector2(grayIcons[index].width, grayIcons[index].height));
                skillIcons[index].SetLowerLeftPixel(new Vector2(grayIcons[index].x, grayIcons[index].y));
            }
            else
            {
                skillIcons[index].SetPixelDimensions(new Vector2(normalIcons[index].width, normalIcons[index].height));
                skillIcons[index].SetLowerLeftPixel(new Vector2(normalIcons[index].x, normalIcons[index].y));
            }
        }
    }

    /// <summary>
    /// Always records the flag, but swaps the item icon only on a client, for the player's hero,
    /// and only for a slot that holds an item.
    /// </summary>
    public void ItemGrayscale(int index, bool setGray)
    {
        itemInGray[index] = setGray;
        if (uLink.Network.isServer == false && attributes.isPlayer && itemState[index] != state.Empty)
        {
            if (setGray == true)
            {
                itemIcons[index].SetPixelDimensions(new Vector2(itemGrayIcons[index].width, itemGrayIcons[index].height));
                itemIcons[index].SetLowerLeftPixel(new Vector2(itemGrayIcons[index].x, itemGrayIcons[index].y));
            }
            else
            {
                itemIcons[index].SetPixelDimensions(new Vector2(itemNormalIcons[index].width, itemNormalIcons[index].height));
                itemIcons[index].SetLowerLeftPixel(new Vector2(itemNormalIcons[index].x, itemNormalIcons[index].y));
            }
        }        
    }

    /// <summary>
    /// Turns off only the renderers of the skill cancel icons; the objects stay active, and item
    /// cancel icons are not affected.
    /// </summary>
    public void ForceHideCancel()
    {
        foreach (GameObject cancel in cancelIcon)
        {
            cancel.renderer.enabled = false;
        }
    }
}
