/*
 * A single in-game store for multiplayer reads the local hero's item slots from
 * NetInputController's skill controller, shows them as icons and counts, and buys or swaps items
 * into those slots. Awake claims the static instance and finds HUD objects by path, and Start
 * points the HUD store button at this manager. StartStore has to run before the store opens,
 * because AdjustLayout fills itemSlotsQuantity, which UpdateStoreSlots indexes by slot number.
 * usedItems and usedItemsQuantity remember which store entries were already created and their last
 * quantity or level, so a later purchase can reuse them. On clients, FixedUpdate dims the store
 * button while the hero cannot shop.
 */
using System.Collections.Generic;
using UnityEngine;

public class MultiPlayerStoreManager : uLink.MonoBehaviour {
    /// <summary>
    /// Set by the first Awake. Later copies destroy themselves, and OnDestroy clears the field only
    /// for the registered copy.
    /// </summary>
    public static MultiPlayerStoreManager instance;
	private UIPanelManager panelManager;
    private ItemInformationInGame itemInformation;

    public AudioClip audioClick;
    public AudioClip audioBack;
    public PopUpFrame notEnoughCash;
    private IAP iap;
    private Options options;
    private SpriteText shopText;
    private UIButton storeButton;
    private BtnStoreGlowEffect btnGloweffect;
    private Rect emptyTexture;

    public Transform selectedSlotMark;
    /// <summary>
    /// Zero-based slot index set by OnSelectItemSlot. When every slot is taken, SelectStoredItem
    /// replaces the item in this slot.
    /// </summary>
    public int iSelectedSlot;
    public SpriteText orbAmount;
    public SpriteText resumeText;
    public Transform background;
    public Transform upperFrame;
    public Transform bottomFrame;
    public Transform upperFrameDetail;
    public Transform bottomFrameDetail;
    public Transform leftShadow;
    public Transform rightShadow;
    public SpriteText playerLevel;
    public List<Transform> itemSlots = new List<Transform>();
    /// <summary>
    /// Filled by AdjustLayout with one entry per itemSlots transform, in order. Entries are
    /// appended and never cleared.
    /// </summary>
    public List<SpriteText> itemSlotsQuantity = new List<SpriteText>();
    public List<SimpleSprite> itemSlotIcons = new List<SimpleSprite>();
    public ItemInformationPopUp informationPopUp;
    private UIScrollList itemInformationList;
    /// <summary>
    /// Replaced in Start by the registered prefab list. Every "index" parameter in this class is a
    /// position in this list.
    /// </summary>
    public List<GameObject> inGameStoreItems = new List<GameObject>();
    /// <summary>
    /// Key is a position in inGameStoreItems and the value is the item object built for it.
    /// SetUsingItem appends without checking for duplicates, and lookups stop at the first matching
    /// key.
    /// </summary>
    public List<KeyValuePair<int, GameObject>> usedItems = new List<KeyValuePair<int, GameObject>>(); // Items has been used before. Like remembering their set up.
    /// <summary>
    /// Stores the quantity for single-level items or the level for multi-level items, keyed by
    /// store index.
    /// </summary>
    public List<KeyValuePair<int, int>> usedItemsQuantity = new List<KeyValuePair<int, int>>(); // Remember the last quantity of item

    /// <summary>
    /// Starts true, so the first FixedUpdate in which the hero cannot shop dims the button.
    /// Materials change only when this flag flips, not on every frame.
    /// </summary>
    private bool storeEnabled = true;
    private float maxStoreDistance = 3.0f;
    /// <summary>
    /// Both colours are the same mid-grey and differ only in alpha, 1.0 against 0.4.
    /// </summary>
    private Color opaque = new Color(0.5f, 0.5f, 0.5f, 1.0f);
    private Color transparent = new Color(0.5f, 0.5f, 0.5f, 0.4f);

    public bool isOpened = false;

    /// <summary>
    /// Added to the chosen slot's position so the selection mark sits one unit along negative z
    /// from it.
    /// </summary>
    private Vector3 selectedOffset;

    #region Sound methods
    public void PlayClickSound() { AudioManager.instance.Play(audioClick); }
    public void PlayBackSound() { AudioManager.instance.Play(audioBack); }
    #endregion


    /// <summary>
    /// Only the first instance caches its references. Note that the public notEnoughCash is
    /// overwritten with the scene object named "NotEnoughCash".
    /// </summary>
    void Awake() {
        if (instance == null) {
            if (resumeText != null) { resumeText.Text = Strings.MENU_RESUME; }
            shopText = GameObject.Find("GUICamera/HUDPanel/BtnStore/Text").GetComponent<SpriteText>();
            btnGloweffect = GameObject.Find("GUICamera/HUDPanel/BtnStore/GlowEffectParent").GetComponent<BtnStoreGlowEffect>();
            shopText.Text = Strings.INGAME_STORE;

            MultiPlayerStoreManager.instance = this;
            this.panelManager = GetComponent<UIPanelManager>();
            this.itemInformation = gameObject.GetComponentInChildren<ItemInformationInGame>();
            this.itemInformationList = this.itemInformation.GetComponent<UIScrollList>();
            this.notEnoughCash = GameObject.Find("NotEnoughCash").GetComponent<PopUpFrame>();
            this.options = GameObject.Find("Pause").GetComponent<Options>();

            this.selectedOffset = new Vector3(0, 0, -1);
            GameObject storeButtonTemp = GameObject.Find("BtnStore");
            if (storeButtonTemp != null) {
                storeButton = storeButtonTemp.GetComponent<UIButton>();
            }
        } else {
            Destroy(this.gameObject);
        }
    }

    void Start() {
        inGameStoreItems = GetComponent<uLinkRegisterPrefabs>().prefabs;

        // Makes the HUD store button invoke its handler methods on this manager.
        GameObject.Find("BtnStore").GetComponent<UIButton>().scriptWithMethodToInvoke = this;

        SpriteRoot[] sprites = GetComponentsInChildren<SpriteRoot>();
        foreach (SpriteRoot sprite in sprites) {
            sprite.SetCamera(GameObject.Find("GUICamera").camera);
        }

        EZScreenPlacement[] placements = GetComponentsInChildren<EZScreenPlacement>();
        foreach (EZScreenPlacement placement in placements) {
            placement.SetCamera(GameObject.Find("GUICamera").camera);
        }

        emptyTexture = new Rect(1024.0f, 1024.0f, 1025.0f, 1025.0f);
    }

    /// <summary>
    /// Stretches the background and both frames to the screen width, then moves the frame details
    /// and shadows out to the screen edges, all measured at the depth of bottomFrameDetail.
    /// </summary>
    private void AdjustLayout() {
        foreach (Transform slot in itemSlots) {
            itemSlotsQuantity.Add(slot.FindChild("QuantityText").GetComponent<SpriteText>());
        }

        #region Background
        SimpleSprite backgroundSprite = background.GetComponent<SimpleSprite>();
        // The plane passes through the camera with the camera's forward vector as its normal, so
        // the distance to a point is that point's depth in front of the camera.
        Plane uiPlane = new Plane(backgroundSprite.renderCamera.transform.forward, backgroundSprite.renderCamera.transform.position);
        float frameDistanceToCamera = uiPlane.GetDistanceToPoint(bottomFrameDetail.position);
        // The world distance between screen rows 0 and 1 at that depth, which is the world size of
        // one pixel. With square pixels it also serves horizontally.
        float horizontalScalingFactor = Vector3.Distance(backgroundSprite.renderCamera.ScreenToWorldPoint(new Vector3(0, 1, frameDistanceToCamera)), backgroundSprite.renderCamera.ScreenToWorldPoint(new Vector3(0, 0, frameDistanceToCamera)));
        // The width is divided by the parent's x scale to cancel that scaling while the height is
        // kept. For example, width 800 with scale 0.5 gives 1600.
        backgroundSprite.SetPixelDimensions(new Vector2((1.0f / background.parent.localScale.x) * Screen.width, backgroundSprite.pixelDimensions.y));

        SimpleSprite upperFrameSprite = upperFrame.GetComponent<SimpleSprite>();
        upperFrameSprite.SetPixelDimensions(new Vector2((1.0f / background.parent.localScale.x) * Screen.width, upperFrameSprite.pixelDimensions.y));

        SimpleSprite lowerFrameSprite = bottomFrame.GetComponent<SimpleSprite>();
        lowerFrameSprite.SetPixelDimensions(new Vector2((1.0f / background.parent.localScale.x) * Screen.width, lowerFrameSprite.pixelDimensions.y));

        // Screen.width / 2 is integer division, so 801 becomes 400. If one pixel spans 0.01 units,
        // the detail is placed 4 units left of the background's centre.
        bottomFrameDetail.position = new Vector3(background.position.x - ((Screen.width / 2) * horizontalScalingFactor), bottomFrameDetail.position.y, bottomFrameDetail.position.z);
        upperFrameDetail.position = new Vector3(background.position.x - ((Screen.width / 2) * horizontalScalingFactor), upperFrameDetail.position.y, upperFrameDetail.position.z);
        // CeilToInt rounds the offset up to whole units, so 4.3 becomes 5. The shadows can
        // therefore sit slightly wider than the frame details.
        leftShadow.position = new Vector3(background.position.x - Mathf.CeilToInt((Screen.width / 2) * horizontalScalingFactor), leftShadow.position.y, leftShadow.position.z);
        rightShadow.position = new Vector3(background.position.x + Mathf.CeilToInt((Screen.width / 2) * horizontalScalingFactor), rightShadow.position.y, rightShadow.position.z);
        #endregion
    }

    /// <summary>
    /// Children receive StartInGameItems before the layout is adjusted.
    /// </summary>
    public void StartStore() {
        gameObject.BroadcastMessage("StartInGameItems", SendMessageOptions.DontRequireReceiver);
        AdjustLayout();
    }

    /// <summary>
    /// Cash, slots and buttons are refreshed before panel 0 is brought in, so the panel opens with
    /// current data.
    /// </summary>
    public void OpenStore() {
        isOpened = true;
        UpdateCash();
        UpdateStoreSlots();
        UpdateButtons();
        options.HideHUD();
        panelManager.BringIn(0);

        // Refresh the menu after bringing it in.
        this.Invoke("RefreshItemList", 0.2f);
    }

    /// <summary>
    /// Turning the item information object off and on again makes Unity run its disable and enable
    /// handling, which rebuilds the list once the panel is in place.
    /// </summary>
    void RefreshItemList() {
        this.itemInformation.gameObject.active = false;
        this.itemInformation.gameObject.active = true;
        NetSceneInitializer.instance.HideMessage(true);
    }

    /// <summary>
    /// Cancelling the pending refresh stops it from re-enabling the list and hiding the message
    /// after the store has closed.
    /// </summary>
    public void CloseStore() {
        this.isOpened = false;
        this.CancelInvoke("RefreshItemList");
        PlayClickSound();
        this.options.ShowHUD_Network();
        UpdateItemSlots();
        UpdateStoreSlots();

        panelManager.Dismiss();
    }

    /// <summary>
    /// Same as CloseStore, except the panel is dismissed with DismissImmediate.
    /// </summary>
    public void CloseImmediate() {
        this.isOpened = false;
        this.CancelInvoke("RefreshItemList");
        PlayClickSound();
        this.options.ShowHUD_Network();
        UpdateItemSlots();
        UpdateStoreSlots();
        panelManager.DismissImmediate();
    }

    void UpdateItemSlots() {
    }

    /// <summary>
    /// For each slot, a Ready item shows its coloured picture and any other state shows the grey
    /// one. An empty slot gets a zero-size icon and "0". itemSlotIcons and itemSlotsQuantity need
    /// at least as many entries as the skill controller has items.
    /// </summary>
    public void UpdateStoreSlots() {
        int i;
		for(i = 0; i < NetInputController.instance.heroInfo.skillController.items.Length; i++) {
	        if (NetInputController.instance.heroInfo.skillController.items[i] != null) {
                if (NetInputController.instance.heroInfo.skillController.itemState[i] == NetSkillController.state.Ready) {
                    Rect pic = NetInputController.instance.heroInfo.skillController.items[i].GetComponent<NetSkill>().picture;
                    itemSlotIcons[i].SetPixelDimensions(new Vector2(pic.width, pic.height));
                    itemSlotIcons[i].SetLowerLeftPixel(new Vector2(pic.x, pic.y));
                } else {
                    Rect pic = NetInputController.instance.heroInfo.skillController.items[i].GetComponent<NetSkill>().grayPicture;
                    itemSlotIcons[i].SetPixelDimensions(new Vector2(pic.width, pic.height));
                    itemSlotIcons[i].SetLowerLeftPixel(new Vector2(pic.x, pic.y));
                }

                // Multi-level items show their level and others show their quantity. For example,
                // an item with max level 3 at level 2 shows "2", and a max-level-1 item with 5
                // uses shows "5".
                if (NetInputController.instance.heroInfo.skillController.itemMaxLevels[i] > 1) {
                    itemSlotsQuantity[i].Text = NetInputController.instance.heroInfo.skillController.itemLevels[i].ToString();
                } else {
                    itemSlotsQuantity[i].Text = NetInputController.instance.heroInfo.skillController.itemQuantity[i].ToString();
                }
	        } else {
                itemSlotIcons[i].SetPixelDimensions(Vector2.zero);
                itemSlotsQuantity[i].Text = "0";
	        }
		}

        // Update level
        int currentLevel = NetInputController.instance.heroInfo.levelCurrent;
        playerLevel.Text = "Level " + currentLevel.ToString();
    }

    public void UpdateCash() {
        orbAmount.Text = NetInputController.instance.heroInfo.currOrbs.ToString();
    }

    /// <summary>
    /// Items are matched by sName against the first NetSkill of the store prefab, including
    /// inactive children. Any occupied slot counts, whatever its state.
    /// </summary>
    public bool HasItem(int index) {
        for (int i = 0; i < NetInputController.instance.heroInfo.skillController.items.Length; i++) {
            if (NetInputController.instance.heroInfo.skillController.items[i] != null && NetInputController.instance.heroInfo.skillController.items[i].GetComponent<NetSkill>().sName == this.inGameStoreItems[index].GetComponentsInChildren<NetSkill>(true)[0].sName) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// A slot is free if its item is null or its state is Empty. The loop bound comes from
    /// itemState while it indexes items, so both arrays need the same length.
    /// </summary>
    public bool HasEmptySlots() {
        for (int i = 0; i < NetInputController.instance.heroInfo.skillController.itemState.Length; i++) {
	        if (NetInputController.instance.heroInfo.skillController.items[i] != null) {
                if (NetInputController.instance.heroInfo.skillController.itemState[i] == NetSkillController.state.Empty) {
                    return true;
                }
	        } else {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Purchases happen in three stages. First, a slot already holding the same sName gets AddItem,
    /// and the method returns that result, stopping at the first match. Second, the first
    /// Empty-state slot receives either the remembered object or a new one. Third, with no slot
    /// free, the item replaces the selected slot's item and the method returns false.
    /// </summary>
    public bool ConfirmPurchase(int index, int price) {
        // Try add item
        for (int i = 0; i < NetInputController.instance.heroInfo.skillController.items.Length; i++) {
	        if (NetInputController.instance.heroInfo.skillController.items[i] != null && NetInputController.instance.heroInfo.skillController.items[i].GetComponent<NetSkill>().sName == this.inGameStoreItems[index].GetComponentsInChildren<NetSkill>(true)[0].sName) {
                if (NetInputController.instance.heroInfo.skillController.AddItem(i)) {
                    // After a successful add, the new quantity or level is recorded under the
                    // store index.
                    if (NetInputController.instance.heroInfo.skillController.items[i].GetComponent<NetSkill>().itemMaxLevel <= 1)
                        SaveItemQuantity(index, NetInputController.instance.heroInfo.skillController.itemQuantity[i]);
                    else
                        SaveItemQuantity(index, NetInputController.instance.heroInfo.skillController.itemLevels[i]);
                    return true;
                }
                return false;
			}
		}

       for (int i = 0; i < NetInputController.instance.heroInfo.skillController.itemState.Length; i++) {
            if (NetInputController.instance.heroInfo.skillController.itemState[i] == NetSkillController.state.Empty) {
				// Check used item
				foreach (KeyValuePair<int,GameObject> usedItem in usedItems) {
                	if (index == usedItem.Key) {
						// A remembered object is put back into slot i instead of being created
						// again. A failed reuse returns false without trying CreateItem.
						if (NetInputController.instance.heroInfo.skillController.ReUseItem(index, i)) {
                            if (NetInputController.instance.heroInfo.skillController.items[i].GetComponent<NetSkill>().itemMaxLevel <= 1)
                                SaveItemQuantity(index, NetInputController.instance.heroInfo.skillController.itemQuantity[i]);
                            else
                                SaveItemQuantity(index, NetInputController.instance.heroInfo.skillController.itemLevels[i]);
							return true;
						}
						return false;
                    }
                }
                // No quantity is saved on this path.
                NetInputController.instance.heroInfo.skillController.CreateItem(index, i);
                return true;
            }
        }

        this.SelectStoredItem(index);
        return false;
    }

    /// <summary>
    /// The outgoing item's quantity or level is saved first, by name, so it can be restored later.
    /// Then the new item is reused or created in the same slot. items[iSelectedSlot] must not be
    /// null.
    /// </summary>
    public void SelectStoredItem(int index) {
        // Save quantity of used item
        if (NetInputController.instance.heroInfo.skillController.items[iSelectedSlot].GetComponent<NetSkill>().itemMaxLevel <= 1)
            SaveItemQuantity(NetInputController.instance.heroInfo.skillController.items[iSelectedSlot].GetComponent<NetSkill>().sName, NetInputController.instance.heroInfo.skillController.itemQuantity[iSelectedSlot]);
        else
            SaveItemQuantity(NetInputController.instance.heroInfo.skillController.items[iSelectedSlot].GetComponent<NetSkill>().sName, NetInputController.instance.heroInfo.skillController.itemLevels[iSelectedSlot]);
        // Check used item
        foreach (KeyValuePair<int,GameObject> usedItem in usedItems) {
            if (index == usedItem.Key) {
                // The result of ReUseItem is ignored, and the method returns in either case.
                if (NetInputController.instance.heroInfo.skillController.ReUseItem(index, iSelectedSlot)) {
                }
                return;
            }
        }
        // Create new skill
        NetInputController.instance.heroInfo.skillController.CreateItem(index, iSelectedSlot);
    }

    /// <summary>
    /// A remembered used object is preferred, so the popup shows that instance's skill. Otherwise
    /// it falls back to the prefab's first NetSkill.
    /// </summary>
    public void ShowItemInfo(int index) {
        if (informationPopUp != null) {
            NetSkill skill = null;
            foreach (KeyValuePair<int, GameObject> usedItem in usedItems) {
                if (usedItem.Key == index) {
                    skill = usedItem.Value.GetComponentInChildren<NetSkill>();
                    break;
                }
            }

            if (skill == null) {
                skill = this.inGameStoreItems[index].GetComponentsInChildren<NetSkill>(true)[0];
            }
            informationPopUp.UpdatePopUp(skill, index);
            informationPopUp.Show();
        }
        else {
            Debug.LogWarning("Information Pop up is missing.");
        }
    }

    /// <summary>
    /// Finds the store index whose prefab's first NetSkill has the same sName, and records only the
    /// first such match.
    /// </summary>
    public void SetUsingItem(GameObject item) {
        string itemName = item.GetComponentInChildren<NetSkill>().sName;
        for (int i = 0; i < inGameStoreItems.Count; i++) {
            if (inGameStoreItems[i].GetComponentsInChildren<NetSkill>(true)[0].sName == itemName) {
                usedItems.Add(new KeyValuePair<int, GameObject>(i, item));
                break;
            }
        }
    }

    /// <summary>
    /// A dead hero can always shop. A living hero must be strictly closer than maxStoreDistance to
    /// the spawn point, so 2.5 passes and 3.0 fails. With no hero or no spawn point, the button is
    /// disabled.
    /// </summary>
    public bool StoreButtonEnabled() {
        if (NetInputController.instance.heroInfo != null && NetInputController.instance.heroInfo.spawnPoint != null) {
            return NetInputController.instance.heroInfo.isDead || Vector3.Distance(NetInputController.instance.heroInfo.transform.position, NetInputController.instance.heroInfo.spawnPoint.position) < this.maxStoreDistance;
        }
        return false;
    }

    /// <summary>
    /// Runs only on clients, and touches the glow and materials only when the enabled state
    /// changes.
    /// </summary>
    void FixedUpdate() {
        if (uLink.Network.isClient) {

            if (StoreButtonEnabled()) {
                if (!this.storeEnabled) {
                    btnGloweffect.SetEffectActive(true);
                    this.storeEnabled = true;
                    this.storeButton.renderer.material.SetColor("_Color", this.opaque);
                    this.shopText.renderer.material.SetColor("_Color", this.opaque);
                }
            }
            else {
                if (this.storeEnabled) {
                    btnGloweffect.SetEffectActive(false);
                    this.storeEnabled = false;
                    this.storeButton.renderer.material.SetColor("_Color", this.transparent);
                    this.shopText.renderer.material.SetColor("_Color", this.transparent);
                }
            }

        }
    }

    public void NotEnoughOrbsPopUp() {
        PopUpManager.instance.ShowMessage(Strings.ORBS_NOTENOUGH);
    }

    public void UpdateButtons() {
        itemInformation.UpdateButtons();
    }

    /// <summary>
    /// slot is one-based, so slot 1 selects index 0. It must lie between 1 and itemSlots.Count.
    /// </summary>
    public void OnSelectItemSlot (int slot) {
        PlayClickSound();
        iSelectedSlot = slot - 1;
        selectedSlotMark.position = itemSlots[iSelectedSlot].position + selectedOffset;
    }

    /// <summary>
    /// Returns 0 for an index that was never saved.
    /// </summary>
    public int GetQuantity(int index) {
        foreach (KeyValuePair<int, int> temp in usedItemsQuantity) {
            if (temp.Key == index) {
                return temp.Value;
            }
        }
        return 0;
    }

    /// <summary>
    /// Updates the entry if the key exists and appends it otherwise. KeyValuePair cannot be
    /// modified, so the entry is replaced with a new pair.
    /// </summary>
    public void SaveItemQuantity(int index, int quantity) {
        for (int i = 0; i < usedItemsQuantity.Count; i++) {
            if (usedItemsQuantity[i].Key == index) {
                usedItemsQuantity[i] = new KeyValuePair<int, int>(index, quantity);
                return;
            }
        }
        usedItemsQuantity.Add(new KeyValuePair<int, int>(index, quantity));
    }

    /// <summary>
    /// There is no break, so every prefab whose first NetSkill carries this name gets the quantity
    /// saved.
    /// </summary>
    public void SaveItemQuantity(string itemName, int quantity) {
        for (int i = 0; i < inGameStoreItems.Count; i++) {
            if (inGameStoreItems[i].GetComponentsInChildren<NetSkill>(true)[0].sName == itemName) {
                SaveItemQuantity(i, quantity);
            }
        }
    }

    /// <summary>
    /// The identity check stops duplicates destroyed in Awake from clearing the live instance.
    /// </summary>
    void OnDestroy() {
        if (MultiPlayerStoreManager.instance == this) {
            MultiPlayerStoreManager.instance = null;
        }
    }
}
