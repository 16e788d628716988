/*
 * Turns the player's taps, clicks, pinches and key presses into commands for the local networked
 * hero during a match, and drives the HUD feedback for that hero and up to two allies. Awake
 * registers the one instance and caches scene objects, Start finds the HUD widgets, and SetObject
 * binds the hero and its NetFSMWrapper, after which StartHero wires up the camera, the audio
 * listener and the hero's PlayMaker FSM. Update records when a touch starts and ends, and on
 * release runs CheckOpponentTap to either chase an enemy under the touch or walk to the ground
 * point. FixedUpdate repeats similar raycasts while the touch is held, handles zoom and animates
 * the near-death overlays. Orders reach the server through the wrapper and uLink RPCs, while the
 * FSM variables "Opponent" and "target" mirror the choice locally.
 */
using UnityEngine;
using System.Collections.Generic;

public class NetInputController : uLink.MonoBehaviour
{
    /// <summary>
    /// Names of PlayMaker FSM variables and states, and of the RPCs, used when reading the hero's
    /// FSM and when sending orders to the server.
    /// </summary>
    private const string IS_VALID = "isValid";
    private const string OPPONENT = "Opponent";
    private const string SET_CHASE = "SetChase";
    private const string TARGET = "target";
    private const string PLAYER_HERO = "PlayerHero";
    private const string SKILL = "Skill";
    private const string MOVE_TO_TARGET = "Move To Target";
    private const string TARGET_SET = "Target Set";
    private const string USE_SKILL = "UseSkill";
    private const string LEVELUP_SKILL = "IncreaseSkillLevel";
    private const int ZERO = 0;

    /// <summary>
    /// Set by Awake for the first controller and cleared in OnDestroy; any later copy destroys its
    /// own GameObject in Awake.
    /// </summary>
    public static NetInputController instance;

    //Mascara usada no raycast
    public LayerMask all;
    public LayerMask skillMask;
    /// <summary>
    /// Ground mask for move raycasts, for ping placement and for the GUI check on release.
    /// </summary>
    public LayerMask movementMask;

    /// <summary>
    /// didTaped goes up when a touch begins and down on release; didFirstTap marks that FixedUpdate
    /// has finished the opening opponent scan for the current touch, so later fixed steps take the
    /// hold-to-move branch instead.
    /// </summary>
    private bool didTaped, didFirstTap;

    //Game Object do Hero usado na partida
    public GameObject hero;

    //Tempo acumulado para efetuar o possivel lag dos comandos
    private float timer;

    private bool doFixedUpdate;
    private PlayMakerFSM playMakerFSM;

    /// <summary>
    /// currentZoom is a 0.01 to 1 fraction of each range: with minHeight 10, maxHeight 30 and
    /// currentZoom 0.5, the camera height becomes 10 + 20 * 0.5 = 20.
    /// </summary>
    public float minDistance, maxDistance, minHeight, maxHeight, currentZoom;
    public bool bStartedZoom = false;
    public float fTouchDistance;

    public bool DebugZoom;
    private int blueSideLayer, blueStructuresLayer, redSideLayer, redStructuresLayer;

    public GameObject targetOpponent;

    // Reference for the camera follow script
    public SmoothFollow cam;

    public float ZoomSpeed = 0.05f;

    // Reference for the GUI Camera
    public Camera cameraGUI;
    private Vector2 touch1, touch2;
    /// <summary>
    /// Scratch values shared by several methods; distance serves both as the zoom offset and as the
    /// best-so-far in the target scans, so its value between calls carries no meaning.
    /// </summary>
    private float currentDistance,dist,height,scrollheight,scrolldistance,distance;

    private GameObject nextTarget, myOpponent;
    private RaycastHit hit;
    private Ray ray, rayHUD;
    private float tmpDist;

    private Collider[] objectsAroundMe;
    private GameObject target;

    /// <summary>
    /// unitLayer and structureLayer hold the enemy team's layers, worked out from the hero's layer
    /// during each scan; the second scan in FixedUpdate reads whatever the last scan left here.
    /// </summary>
    private int colLayer, obstacleLayer, unitLayer, structureLayer;

    /// <summary>
    /// Four cooldown bars, found in Start under Skill01Slot to Skill04Slot.
    /// </summary>
    private UIProgressBar[] skillCooldown;
    public int curIndexHero = 0;

    private bool heroStarted = false;

    private bool changingHero = false;
    private bool selectedHero = false;
    private float selectedHeroTimer = 0;
    /// <summary>
    /// While selectedHero is set, FixedUpdate counts selectedHeroTimer up to this many seconds and
    /// then clears the selection; a release before that turns the selection into changingHero.
    /// </summary>
    private float selectedHeroTimeToFlee = 1.1f; //Tempo em segundos
    private int heroIndex = 0;
    
    private bool currentIsReturningToAltar = false;
    private bool selectedIsReturningToAltar = false;
    private int lastSelected = 0;

    private Transform heroesPanel;
    private Vector3 originalHeroesPanelPosition;
    private Renderer heroesPanelArrowUp, heroesPanelArrowDown;

    public Renderer feedbackDeath; //HUD feedback de morte
    /// <summary>
    /// Indexed like the player slots: index 0 is _PlayerSlot1, and allies use 1 and 2;
    /// currentFeedbackColor keeps each slot's pulsing color at the same index.
    /// </summary>
    private Renderer[] feedbackNearDeath = new Renderer[3];
    private Renderer feedbackNearDeathScreen;
    private Color feedBackNearDeathScreenColor;
    private Color[] currentFeedbackColor = new Color[3];

    public Color feedbackNearDeathColor;
    public Color feedbackLevelUpColor;
    public Color feedbackDeathColor;
    
    private bool isFeedbackActive = false;
    public GameObject setas;

    private Transform audioListener;

    public bool inStun;
    public bool EnableInputs = true;

    public GameObject heroCreator;
    public GameObject heroProxy;

    public GameObject myHero;
    public NetFSMWrapper Wrapper;
    private bool spawnedNet;
    /// <summary>
    /// Period in seconds that Update compares timer against.
    /// </summary>
    private float timeToFixedUpdate = 0.1f;

    /// <summary>
    /// myAllies holds at most two proxies and myEnemies at most three, both filled by UpdateProxies
    /// from myProxies.
    /// </summary>
    private List<NetAttributesController> myAllies = new List<NetAttributesController>();
    private List<NetAttributesController> myEnemies = new List<NetAttributesController>();

    public List<NetAttributesController> myProxies = new List<NetAttributesController>();

    /// <summary>
    /// Index-aligned with myAllies: index 0 belongs to _PlayerSlot2 and index 1 to _PlayerSlot3.
    /// </summary>
    private List<SpriteText> allyLevelLabels = new List<SpriteText>();
    private List<SpriteText> allyRespawnTimeLabels = new List<SpriteText>();
    private SpriteText myRespawnTimeLabel;

    private List<GameObject> allyPlayerSlots = new List<GameObject>();

    private List<Renderer> allyRespawnBlackScreens = new List<Renderer>();
    private Renderer myRespawnBlackScreen;

    private NetAIStats netAIStats;

    private PingManager pingManager;
    /// <summary>
    /// Last single-finger position, returned by TouchPosition while zero or several fingers are
    /// down.
    /// </summary>
    private Vector2 tapPos = Vector2.zero;
    /// <summary>
    /// Raised by SelectPing; while it is set, the next release places a ping instead of moving or
    /// attacking.
    /// </summary>
    private bool pingSelected;

    private GameObject temporaryHero;
    private int guiLayer;

    public NetAttributesController heroInfo;

    /// <summary>
    /// The heroes the player plays: in a match, the player's own hero alone (curIndexHero 0).
    /// </summary>
    public NetAttributesController[] myHeroes {
        // Builds a new array on every read, and an empty one until StartHero has set heroInfo.
        get { return heroInfo != null ? new[] { heroInfo } : new NetAttributesController[0]; }
    }

    private int buttonIndex;

    private bool heroesPanelShowing;

    public static NetInputController GetInstance() {
        return instance;
    }

    /// <summary>
    /// Drops the cooldown bar references and frees the static slot so a later controller can
    /// register in Awake.
    /// </summary>
    void OnDestroy() {
        for (int i = 0; i < 4; i++) {
            skillCooldown[i] = null;
        }

        instance = null;
    }

    void Awake() {
        // Only the first controller configures itself; it finds GUICamera, AIStats, AudioListener
        // and setas by name and resolves the team layer numbers once.
        if (instance == null) {
            instance = this;

            if (cameraGUI == null) {
                cameraGUI = GameObject.Find("GUICamera").GetComponent<Camera>();
            }

            // Get the camera follow script
            if (cam == null) {
                cam = Camera.main.GetComponent<SmoothFollow>();
            }

            netAIStats = GameObject.Find("AIStats").GetComponent<NetAIStats>();

            audioListener = GameObject.Find("AudioListener").transform;
            blueSideLayer = LayerMask.NameToLayer("BlueSide");
            blueStructuresLayer = LayerMask.NameToLayer("BlueStructures");
            redSideLayer = LayerMask.NameToLayer("RedSide");
            redStructuresLayer = LayerMask.NameToLayer("RedStructures");
            guiLayer = LayerMask.NameToLayer("GUI");

            feedbackDeathColor = Color.black;
            
            curIndexHero = 0;

            setas = GameObject.Find("setas");

            // Input starts switched off, so Update ignores touches until EnableInputs is set true.
            EnableInputs = false;
        }
        else {
            Destroy(this.gameObject);
        }
    }

    void Start() {
        // Recupera o componente de todos os botoes utilizados.
        skillCooldown = new UIProgressBar[4];
        
        for (int i = 0; i < skillCooldown.Length; i ++) {
            skillCooldown[i] = GameObject.Find("Skill0" + (i + 1).ToString() + "Slot").transform.FindChild("Cooldown").GetComponent<UIProgressBar>();
            skillCooldown[i].Value = 1;
        }

        heroesPanel = GameObject.Find("HUDPanel/HeroSlots").transform;
        // Zero means not yet captured; ShowHeroesPanel records the panel's real position on its
        // first call.
        originalHeroesPanelPosition = Vector3.zero;

        feedbackDeath = GameObject.Find("FeedbackDeath_Player").renderer;
        feedbackDeath.enabled = false;

        feedbackNearDeathScreen = GameObject.Find("FeedbackNearDeath_Player").renderer;
        feedbackNearDeathScreen.enabled = false;

        feedbackNearDeath[0] = GameObject.Find("_PlayerSlot1/FeedbackNearDeath").renderer;
        feedbackNearDeath[0].enabled = false;

        feedbackNearDeath[1] = GameObject.Find("_PlayerSlot2/FeedbackNearDeath").renderer;
        feedbackNearDeath[1].enabled = false;

        feedbackNearDeath[2] = GameObject.Find("_PlayerSlot3/FeedbackNearDeath").renderer;
        feedbackNearDeath[2].enabled = false;

        // Define o layer da mascara escolhida no sistema Unity.
        obstacleLayer = LayerMask.NameToLayer("Obstaculo");

        //Ally level & respawn labels
        allyLevelLabels.Add(GameObject.Find("_PlayerSlot2/BackgroundLevel/HeroLevel").GetComponent<SpriteText>());
        allyLevelLabels.Add(GameObject.Find("_PlayerSlot3/BackgroundLevel/HeroLevel").GetComponent<SpriteText>());
        
        allyPlayerSlots.Add(GameObject.Find("_PlayerSlot2"));
        allyPlayerSlots.Add(GameObject.Find("_PlayerSlot3"));
        
        // Invisible Ally slots
        foreach (GameObject slot in allyPlayerSlots) {
            foreach (Renderer renderer in slot.GetComponentsInChildren<Renderer>(true)) {
                renderer.enabled = false;
            }
        }

        myRespawnTimeLabel = GameObject.Find("_PlayerSlot1/RespawnHero").GetComponent<SpriteText>();

        myRespawnBlackScreen = GameObject.Find("_PlayerSlot1/RespawnBlackScreen").renderer;
        
        allyRespawnTimeLabels.Add(GameObject.Find("_PlayerSlot2/RespawnHero").GetComponent<SpriteText>());
        allyRespawnTimeLabels.Add(GameObject.Find("_PlayerSlot3/RespawnHero").GetComponent<SpriteText>());
        
        allyRespawnBlackScreens.Add(GameObject.Find("_PlayerSlot2/RespawnBlackScreen").renderer);
        allyRespawnBlackScreens.Add(GameObject.Find("_PlayerSlot3/RespawnBlackScreen").renderer);
        
        pingManager = FindObjectOfType(typeof(PingManager)) as PingManager;
    }

    /// <summary>
    /// On iOS and Android, takes the position of a single touch, and with any other finger count
    /// returns the last stored one, so a pinch does not move the tap point; elsewhere it returns
    /// the mouse position.
    /// </summary>
    public Vector2 TouchPosition()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
            if (Input.touchCount == 1)
            {
                tapPos = Input.GetTouch(0).position;
            }
            return tapPos;
        }
        else
        {
            return Input.mousePosition;
        }
    }

    /// <summary>
    /// True only on the frame a single touch begins; with two or more fingers down no tap starts.
    /// On other platforms it is the left mouse button going down.
    /// </summary>
    public bool TouchStart()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
            if (Input.touchCount == 1)//Atualiza o caminho
            {

                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
        else
        {
            return Input.GetMouseButtonDown(0);
        }
    }

    /// <summary>
    /// Mirror of TouchStart: a single touch in its Ended phase, or the left mouse button going up.
    /// </summary>
    public bool TouchEnd()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
            if (Input.touchCount == 1 )
            {

                if (Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
        else
        {
            return Input.GetMouseButtonUp(0);
        }
    }

    /// <summary>
    /// StartHero must run first so heroInfo is set. The setas arrows are then parented to the
    /// hero's target marker at one tenth scale, so they appear wherever that marker is moved.
    /// UpdateProxies needs myHero to tell allies from enemies, and UpdateAlliesHUD starts its
    /// once-per-second refresh.
    /// </summary>
    public void SetObject(GameObject go, NetFSMWrapper wrapper) {
        myHero = go;
        Wrapper = wrapper;

        StartHero();
        setas.transform.parent = myHero.GetComponent<NetAttributesController>().target.transform;
        setas.transform.localPosition = Vector3.zero;
        setas.transform.localEulerAngles = Vector3.zero;
        setas.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);

        UpdateProxies();
        UpdateAlliesHUD();
    }

    /// <summary>
    /// Registra os herois que estao conectados na partida
    /// </summary>
    public void SetProxy(NetAttributesController proxyAttributes) {
        // Proxies that arrive before SetObject wait in myProxies and are sorted once myHero is
        // known.
        myProxies.Add(proxyAttributes);
        UpdateProxies();
    }

    /// <summary>
    /// Splits every known proxy by layer: one on the hero's own layer becomes an ally while fewer
    /// than two exist, the rest go to myEnemies up to three. Each new ally takes the next slot, so
    /// the first fills _PlayerSlot2 and the second _PlayerSlot3, and the slot is made visible and
    /// given the proxy's icon and level.
    /// </summary>
    private void UpdateProxies() {
        if (this.myHero != null) {
            foreach (NetAttributesController proxy in myProxies) {
                if (proxy.gameObject.layer == this.myHero.layer && myAllies.Count < 2) {
                    if (!myAllies.Contains(proxy)) {
                        myAllies.Add(proxy);
                        
                        // Visible Ally slots
                        foreach (Renderer renderer in allyPlayerSlots[myAllies.Count - 1].GetComponentsInChildren<Renderer>(true)) {
                            renderer.enabled = true;
                        }

                        // The icon is cut from the hero's icon material using the pixel rectangle
                        // in Constants.UV_HERO_ICON.
                        allyPlayerSlots[myAllies.Count - 1].transform.FindChild("HeroIcon").GetComponent<SimpleSprite>().SetMaterial(proxy.heroStats.heroIconsMaterial);
                        allyPlayerSlots[myAllies.Count - 1].transform.FindChild("HeroIcon").GetComponent<SimpleSprite>().SetPixelDimensions(new Vector2(Constants.UV_HERO_ICON.width, Constants.UV_HERO_ICON.height));
                        allyPlayerSlots[myAllies.Count - 1].transform.FindChild("HeroIcon").GetComponent<SimpleSprite>().SetLowerLeftPixel(new Vector2(Constants.UV_HERO_ICON.x, Constants.UV_HERO_ICON.y));
                        
                        allyLevelLabels[myAllies.Count - 1].Text = Strings.HUD_LV + proxy.levelCurrent;
                    }
                }
                else {
                    if (myEnemies.Count < 3 && !myEnemies.Contains(proxy)) {
                        myEnemies.Add(proxy);
                    }
                }
            }
        }
    }

    /// <summary>
    /// While the hero is dead (hpCurrent at or below 0) with respawnHero above 0, shows the
    /// countdown and a black overlay on its slot. The own hero shows spawnContClient and allies
    /// show respawnHero, both rounded, so 4.6 reads "5". heroInfo must already be set, which
    /// SetObject takes care of.
    /// </summary>
    public void UpdateAlliesHUD() {
        // Respawn time & black screen
        if (heroInfo.hpCurrent <= 0 && heroInfo.respawnHero > 0) {
            myRespawnTimeLabel.Text = Mathf.RoundToInt(heroInfo.spawnContClient).ToString();
            
            myRespawnBlackScreen.enabled = true;
        }
        else {
            myRespawnTimeLabel.Text = string.Empty;
            
            myRespawnBlackScreen.enabled = false;
        }

        if (myAllies.Count > 0) {
            for (int i = 0; i < myAllies.Count; i++) {
                allyLevelLabels[i].Text = Strings.HUD_LV + myAllies[i].levelCurrent;

                if (myAllies[i].hpCurrent <= 0 && myAllies[i].respawnHero > 0) {
                    allyRespawnTimeLabels[i].Text = Mathf.RoundToInt(myAllies[i].respawnHero).ToString();
                    
                    allyRespawnBlackScreens[i].enabled = true;
                }
                else {
                    allyRespawnTimeLabels[i].Text = string.Empty;
                    
                    allyRespawnBlackScreens[i].enabled = false;
                }
            }
        }

        // Reschedules itself one second later, so after the first call the HUD refreshes once per
        // second.
        Invoke("UpdateAlliesHUD", 1f);
    }

    /// <summary>
    /// Conta o tempo total acumulado para uso do processador referente a movimentacao por touch
    /// </summary>
    void Update() {
        // Stun and disabled input both stop tap tracking, so no move or attack can start.
        if (inStun)
            return;

        if (!EnableInputs)
            return;

        // startHero only raises this flag, so StartHero runs here on the next active frame.
        if (heroStarted) {
            heroStarted = false;
            StartHero();
        }

        timer += Time.deltaTime;

        if (timer >= timeToFixedUpdate) {
            doFixedUpdate = true;
            timer = 0;
        }
        else {
            doFixedUpdate = true;
        }

        // A press while a ping is pending is ignored; the release places the ping.
        if (TouchStart()) {
            if (pingSelected)
                return;

            if (!didTaped) {
                didTaped = true;
            }
        }

        if (TouchEnd()) {
            if (pingSelected) {
                // Ping placement uses the main camera against movementMask up to 2000 units; a
                // miss keeps ping mode on for the next release.
                rayHUD = Camera.main.ScreenPointToRay (TouchPosition());

                if (Physics.Raycast(rayHUD, out hit, 2000.0f, movementMask)) {
                    ShowPing(hit.point);
                }
                return;
            }

            // Clears both tap flags so the next press starts a fresh opening scan in FixedUpdate.
            didTaped = false;
            didFirstTap = false;

            // A release within selectedHeroTimeToFlee of a selection turns it into a hero change.
            if (selectedHero && selectedHeroTimer < selectedHeroTimeToFlee) {
                selectedHero = false;
                changingHero = true;
            }

            // If the release lands on a GUI-layer object inside movementMask, the tap belongs to
            // the HUD and the hero gets no order.
            if (cameraGUI != null) {
                rayHUD = cameraGUI.ScreenPointToRay (TouchPosition());

                if (Physics.Raycast(rayHUD, out hit, 1000.0f, movementMask)) {
                    if (hit.transform.gameObject.layer == guiLayer) {
                        return;
                    }
                }
            }
            
            CheckOpponentTap();
        }
    }

    /// <summary>
    /// Clears ping mode and sends the world point together with the hero's matchIndex to the
    /// PingManager.
    /// </summary>
    private void ShowPing(Vector3 position) {
        pingSelected = false;
        
        pingManager.ShowPing(position, heroInfo.matchIndex);
    }

    private void SelectPing() {
        // While the FSM is in "Skill Anticipation", the request is ignored and taps keep their
        // normal meaning.
        if (playMakerFSM.ActiveStateName == "Skill Anticipation") {
            return;
        }

        pingSelected = true;
    }

    /// <summary>
    /// Runs from FixedUpdate. A pinch multiplies currentZoom by the fourth power of old spacing
    /// over new spacing, and the spacing is re-based every step. Fingers going from 100 to 110 px
    /// give a ratio of 0.909, whose fourth power is about 0.683, so a zoom of 0.5 falls to about
    /// 0.34 and the camera comes lower and closer.
    /// </summary>
    private void ZoomControl () {
        if (cam != null) {
            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android) {
                if (Input.touchCount == 2) {
                    touch1 = Input.GetTouch(0).position;
                    touch2 = Input.GetTouch(1).position;
                    currentDistance = Vector2.Distance(touch1, touch2);

                    if (bStartedZoom == false) {
                        bStartedZoom = true;
                        fTouchDistance = currentDistance;
                    }

                    dist = fTouchDistance / currentDistance;
                    currentZoom *= (dist*dist*dist*dist);
                    currentZoom = Mathf.Clamp(currentZoom, 0.01f, 1f);
                    height = (maxHeight - minHeight) * currentZoom;
                    distance = (maxDistance - minDistance) * currentZoom;
                    if (Camera.main.enabled == false) Camera.main.enabled = true;

                    if (height != float.NaN && distance != float.NaN) {
                        float newHeight = minHeight + height;
                        float newDistance = minDistance + distance;
                        if (newHeight >= minHeight && newHeight <= maxHeight &&
                            newDistance >= minDistance && newDistance <= maxDistance) {
                            cam.height = minHeight + height;
                            cam.distance = minDistance + distance; 
                        }
                    }

                    fTouchDistance = currentDistance;
                }
                else if (bStartedZoom == true) {
                    bStartedZoom = false;
                    fTouchDistance = 1;
                }
            }
            else {
                // On desktop, Minus raises currentZoom and Equals lowers it by ZoomSpeed per fixed
                // step; the camera only takes those values while both stay within the min to max
                // ranges.
                if (Input.GetKey(KeyCode.Minus))
                    currentZoom += ZoomSpeed;
                if (Input.GetKey(KeyCode.Equals))
                    currentZoom -= ZoomSpeed;

                height = (maxHeight - minHeight) * currentZoom;
                distance = (maxDistance - minDistance) * currentZoom;
                if (Camera.main.enabled == false) Camera.main.enabled = true;

                if (height != float.NaN && distance != float.NaN) {
                    float newHeight = minHeight + height;
                    float newDistance = minDistance + distance;
                    if (newHeight >= minHeight && newHeight <= maxHeight &&
                        newDistance >= minDistance && newDistance <= maxDistance) {
                        cam.height = minHeight + height;
                        cam.distance = minDistance + distance;
                    }
                }

                // The scroll wheel then moves the zoom by a quarter per axis unit, with forward
                // scrolling bringing the camera closer; after clamping, the camera is always
                // updated.
                currentZoom -= Input.GetAxis("Mouse ScrollWheel") * 0.25f;
                currentZoom = Mathf.Clamp(currentZoom, 0.01f, 1f);

                scrollheight = (maxHeight - minHeight) * currentZoom;
                scrolldistance = (maxDistance - minDistance) * currentZoom;
                if (scrollheight != float.NaN && scrolldistance != float.NaN) {
                    cam.height = minHeight + scrollheight;
                    cam.distance = minDistance + scrolldistance;
                }
            }
        }
    }

    // Inicia a pratida
    void StartHero () {
        hero = myHero;

        heroInfo = myHero.GetComponent<NetAttributesController>();
        playMakerFSM = myHero.GetComponent<PlayMakerFSM>();

        hero.BroadcastMessage("AwakeCharacter", SendMessageOptions.DontRequireReceiver);
        
        audioListener.parent = myHero.transform;
        audioListener.transform.localPosition = new Vector3(0, 1, 0);
        audioListener.transform.localEulerAngles = Vector3.zero;

        if (cam != null) {
            cam.target = myHero.GetComponent<NetAttributesController>().cameraTarget;
        }
    }

    private void UpdateReturningToAltar() {
    }

    /// <summary>
    /// Trata a parte do controle do personagem
    /// </summary>
    void FixedUpdate () {
        ZoomControl();

        NearDeath();

        if (inStun) return;
        
        if (playMakerFSM == null) return;
        if (playMakerFSM.Fsm.GetFsmBool(IS_VALID).Value == false) return;

        if (EnableInputs) {
            // Counts the hero selection window, then clears it after selectedHeroTimeToFlee
            // seconds.
            if (selectedHero) {
                if (selectedHeroTimer < selectedHeroTimeToFlee) {
                    selectedHeroTimer += Time.deltaTime;
                }
                else {
                    selectedHero = false;
                    selectedHeroTimer = 0;
                }
            }

            if (pingSelected) {
                return;
            }

            // Opening scan on the first fixed step of a touch: it casts from the main camera and
            // takes the live enemy unit or structure nearest the hit point within 0.25 units. If
            // that enemy is already the FSM's Opponent, the scan ends. A newly found enemy is sent
            // to the wrapper, but didFirstTap stays false, so the scan repeats on the next steps
            // until the FSM holds it.
            if (didTaped && !didFirstTap && cameraGUI != null) {
                distance = 100000; //Garante que o primeiro cast irá pegar o objeto mais perto.
                nextTarget = null;
                myOpponent = null;

                ray = Camera.main.ScreenPointToRay (TouchPosition());

                rayHUD = cameraGUI.ScreenPointToRay (TouchPosition());

                // A touch on the GUI stops here with didFirstTap still false, so the scan is
                // retried on every step while the finger stays on the HUD.
                if (Physics.Raycast(rayHUD, out hit, 1000.0f, all)) {
                    if (hit.transform.gameObject.layer == guiLayer) {
                        return;
                    }
                }
    
                // Check if the touch starts at a opponent
                if (Physics.Raycast(ray, out hit, 1000.0f, all)) {
                    objectsAroundMe = Physics.OverlapSphere(hit.point, 0.25f);

                    foreach  (Collider col in objectsAroundMe)  {
                        unitLayer = 0;
						structureLayer = 0;
                        // The enemy layers are the opposite team's; a hero on neither side layer
                        // leaves both at 0.
                        if (hero.layer == blueSideLayer) {
                            unitLayer = redSideLayer;
                            structureLayer = redStructuresLayer;
                        }
                        else if (hero.layer == redSideLayer) {
                            unitLayer = blueSideLayer;
                            structureLayer = blueStructuresLayer;
                        }

                        if (col.gameObject != null)  {
                            colLayer = col.gameObject.layer;
                            
                            // Objects on the "morto" layer count as dead and are never picked.
                            bool isAlive = !(colLayer == LayerMask.NameToLayer("morto"));
                            
                            if (colLayer == unitLayer || colLayer == structureLayer) {
                              
                                if (isAlive) {
                                    tmpDist = Vector3.Distance(hit.point, col.transform.position);
                                
                                    // Compara a distancia com a que achou anteriormente
                                    if (tmpDist < distance) {
                                        distance = tmpDist;
                                        nextTarget = col.gameObject;

                                        myOpponent = nextTarget;

                                    }
                                }
                                
                            }
                        }
                    }

                    if (myOpponent != null && playMakerFSM.Fsm.GetFsmGameObject(OPPONENT).Value == myOpponent) {
                        targetOpponent = myOpponent;
                        
                        Wrapper.SetNetOpponent(myOpponent);
                        Debug.Log(heroInfo.gameObject);
                        
                        didFirstTap = true;
                        return ;
                    }
                    else if (myOpponent != null) {
                        Wrapper.SetNetOpponent(myOpponent);
                        targetOpponent = myOpponent;
                        return;
                    }
                }
                // Nothing hit, or no enemy near the point: the opening scan is over and the held
                // touch moves the hero from the next step on.
                didFirstTap = true;
            }

            // Update raises doFixedUpdate and this branch lowers it, so the branch runs at most
            // once per raise.
            if (doFixedUpdate) {
                //Atualiza o meshNavAgent
                
                if (playMakerFSM.Fsm.ActiveState == null)
                    return;

                doFixedUpdate = false;

                if (didTaped && didFirstTap && cameraGUI != null) {
                    // Dragging during ChaseSkill cancels the skill chase; in Skill, Stun, Dead or
                    // ZeroHP the held touch gives no order.
                    if (playMakerFSM.ActiveStateName == "ChaseSkill") {
                        Wrapper.NetEvent("OnSkillCancel");
                    }
                    
                    if (playMakerFSM.ActiveStateName == SKILL || playMakerFSM.ActiveStateName == "Stun" || playMakerFSM.ActiveStateName == "Dead" || playMakerFSM.ActiveStateName == "ZeroHP") {
                        return;
                    }
                    
                    distance = 100000; //Garante que o primeiro cast irá pegar o objeto mais perto.
                    
                    nextTarget = null;
                    myOpponent = null;
                    
                    ray = Camera.main.ScreenPointToRay (TouchPosition());

                    // Looks for an enemy within 0.1 units of the touch, using the enemy layers
                    // left by the last scan; if the FSM already holds the enemy found, no move is
                    // issued.
                    if (Physics.Raycast(ray, out hit, 1000.0f, all)) {
                        objectsAroundMe = Physics.OverlapSphere(hit.point, 0.1f);
    
                        foreach  (Collider col in objectsAroundMe)  {
                            if (col.gameObject.layer == unitLayer || col.gameObject.layer == structureLayer) {
                              
                                if (col.gameObject.layer != LayerMask.NameToLayer("morto")) {
                                    tmpDist = Vector3.Distance(hit.point, transform.position);
                                    
                                    // Compara a distancia com a que achou anteriormente
                                    if (tmpDist < distance) {
                                        distance = tmpDist;
                                        nextTarget = col.gameObject;

                                        myOpponent = nextTarget;
    
                                        if (myOpponent != null) {
                                            Wrapper.SetNetOpponent(myOpponent);
                                        }
                                    }
                                }
                            }
                        }

                        if (myOpponent != null && playMakerFSM.Fsm.GetFsmGameObject(OPPONENT).Value == myOpponent) {
                            return;
                        }
                    }
                    
                    ray = Camera.main.ScreenPointToRay (TouchPosition());

                    rayHUD = cameraGUI.ScreenPointToRay (TouchPosition());

                    if (Physics.Raycast(rayHUD, out hit, 1000.0f, all)) {
                        if (hit.transform.gameObject.layer == guiLayer) {
                            return;
                        }
                    }
                    
                    // Check if the touch starts at a structure, or unit
                    if (Physics.Raycast(ray, out hit, 1000.0f, movementMask)) {
                        uLink.NetworkView targetView = heroInfo.target.GetComponent<uLink.NetworkView>();
                        
                        if (targetView != null) {
                            Wrapper.SetTarget(targetView.viewID);
                        }

                        playMakerFSM.Fsm.GetFsmGameObject(TARGET).Value = heroInfo.target;

                        target = heroInfo.target;

                        heroInfo.returningToAltar = false;
                        heroInfo.mantainOpponent = false;
                        
                        if (target != null) {
                            target.transform.position = hit.point;
                            Wrapper.SetChaseOnServer(hit.point);
                            // Unless the hero is already moving or in a skill, it clears the
                            // opponent highlight and sends DisableFootprint to side-layer
                            // colliders within 0.3 units of the hero.
                            if (playMakerFSM.ActiveStateName != MOVE_TO_TARGET && playMakerFSM.Fsm.ActiveState.Name != SKILL) {
                                //REMOVE FEEDBACK
                                heroInfo.DisableOpponentFeedback();
                                
                                //UNTARGET ALL
                                objectsAroundMe = Physics.OverlapSphere(hero.transform.position, 0.3f);

                                foreach  (Collider col in objectsAroundMe) {
                                    if (col.gameObject.layer == redSideLayer || col.gameObject.layer == blueSideLayer) {
                                        col.SendMessage("DisableFootprint", SendMessageOptions.DontRequireReceiver);
                                    }
                                }
                            }
                        } 
                    }
                }
            }
        }

        // Reached only when no earlier return fired, so the overlays stop pulsing while stunned,
        // in ping mode, or during a touch on the GUI.
        AnimateFeedbacks();
    }

    /// <summary>
    /// Asks the server to use the skill at the given index, unchanged.
    /// </summary>
    public void UseSkill(int IndexSkill) {
        if (EnableInputs) {
            heroInfo.networkView.RPC<int>("TryUseSkill", uLink.RPCMode.Server, IndexSkill);
        }
    }

    /// <summary>
    /// Only for the local player; the server gets IndexSkill minus one, so a caller passing 1
    /// levels skill 0.
    /// </summary>
    public void IncreaseSkillLevel(int IndexSkill) {
        if (EnableInputs && heroInfo.isPlayer) {
            uLinkExtensions.uLinkNetworkView(heroInfo).RPC(LEVELUP_SKILL, uLink.RPCMode.Server, IndexSkill - 1);
        }
    }

    /// <summary>
    /// Logs the item index and asks the server to use it.
    /// </summary>
    public void UseItem(int itemIndex) {
        if (EnableInputs) {
            MonoBehaviour.print("Use Item " + itemIndex);

            heroInfo.networkView.RPC<int>("TryUseItem", uLink.RPCMode.Server, itemIndex);
        }
    }

    /// <summary>
    /// Defers StartHero to Update, which only runs it when the hero is not stunned and input is on.
    /// </summary>
    public void startHero () {
        heroStarted = true;
    }

    /// <summary>
    /// Toggles the hero slots panel: the first call records its position, then each call slides it
    /// 17 units down or back to that position over one second and swaps which arrow is shown. Both
    /// arrow renderers must be assigned before this runs.
    /// </summary>
    private void ShowHeroesPanel () {
        if (originalHeroesPanelPosition == Vector3.zero) {
            originalHeroesPanelPosition = heroesPanel.position;
        }

        if (heroesPanelShowing) {
            heroesPanelArrowUp.enabled = true;
            heroesPanelArrowDown.enabled = false;

            iTween.MoveTo(heroesPanel.gameObject, new Vector3(originalHeroesPanelPosition.x, originalHeroesPanelPosition.y - 17f, originalHeroesPanelPosition.z), 1f);
            
            heroesPanelShowing = false;
        }
        else {
            heroesPanelArrowUp.enabled = false;
            heroesPanelArrowDown.enabled = true;

            iTween.MoveTo(heroesPanel.gameObject, new Vector3(originalHeroesPanelPosition.x, originalHeroesPanelPosition.y, originalHeroesPanelPosition.z), 1f);
            
            heroesPanelShowing = true;
        }
    }

    /// <summary>
    /// Release handler: refocuses the camera on the hero, then, unless the hero is on the "Morto"
    /// layer, either chases the nearest live enemy within 0.25 units of the ground point or walks
    /// there.
    /// </summary>
    private void CheckOpponentTap () {
        if (myHero == null) return;

        if (cam != null) {
            cam.target = myHero.GetComponent<NetAttributesController>().cameraTarget;
        }

        if (EnableInputs && myHero.GetComponent<NetAttributesController>().gameObject.layer != LayerMask.NameToLayer("Morto")) {
            // Check if the touch starts at a opponent
            distance = 100000; //Garante que o primeiro cast irá pegar o objeto mais perto.
            nextTarget = null;

            ray = Camera.main.ScreenPointToRay (TouchPosition());

            if (Physics.Raycast(ray, out hit, 1000.0f, movementMask)) {
                objectsAroundMe = Physics.OverlapSphere(hit.point, 0.25f);

                foreach  (Collider col in objectsAroundMe)  {
                    unitLayer = 0;
					structureLayer = 0;
                    if (hero.layer == blueSideLayer) {
                        unitLayer = redSideLayer;
                        structureLayer = redStructuresLayer;
                    }
                    else if (hero.layer == redSideLayer) {
                        unitLayer = blueSideLayer;
                        structureLayer = blueStructuresLayer;
                    }

                    if (col.gameObject != null)  {
                        colLayer = col.gameObject.layer;
                        
                        bool isAlive = !(col.gameObject.layer == LayerMask.NameToLayer("morto"));
                        
                        if (colLayer == unitLayer || colLayer == structureLayer) {
                          
                            if (isAlive) {
                                tmpDist = Vector3.Distance(hit.point, col.transform.position);
                            
                                // Compara a distancia com a que achou anteriormente
                                if (tmpDist < distance) {
                                    distance = tmpDist;
                                    nextTarget = col.gameObject;

                                    myOpponent = nextTarget;
                                    
                                    Wrapper.SetNetOpponent(myOpponent);
                                }
                            }
                            
                        }
                    }
                }

                // The FSM Opponent is written even when no enemy was found, which clears it; when
                // the ray misses, myOpponent keeps what the last scan left.
                playMakerFSM.Fsm.GetFsmGameObject(OPPONENT).Value = myOpponent;
                targetOpponent = myOpponent;
            }

            if (myOpponent != null) {
                // The chase is sent by the opponent's network view ID.
                Wrapper.SetNetChaseOpponent(uLinkExtensions.uLinkNetworkView(myOpponent).viewID);
            }
            else {
                // No enemy: the setas arrows are shown and animated on the target marker, which
                // moves to the last ray hit point before the chase target and point go to the
                // server.
                foreach (Renderer renderer in setas.GetComponentsInChildren<Renderer>()) {
                    renderer.enabled = true;
                }
                
                foreach (Animation anim in setas.GetComponentsInChildren<Animation>()) {
                    anim.Play();
                }

                heroInfo.target.transform.position = hit.point;
            
                playMakerFSM.Fsm.GetFsmGameObject(TARGET).Value = heroInfo.target;
                uLink.NetworkView target = heroInfo.target.GetComponent<uLink.NetworkView>();
                
                if (target != null) {
                    Wrapper.NetSetChaseTarget(target.viewID);
                }
                
                heroInfo.returningToAltar = false;
                
                // The chase point is only sent when the FSM has an active state and is neither
                // already moving nor in a skill.
                if (playMakerFSM.Fsm.ActiveState != null && playMakerFSM.ActiveStateName != MOVE_TO_TARGET && playMakerFSM.Fsm.ActiveState.Name != SKILL) {
                    Wrapper.SetChaseOnServer(heroInfo.target.transform.position);
                    
                    //REMOVE FEEDBACK
                    heroInfo.DisableOpponentFeedback();
                }
            }
        }
    }

    /// <summary>
    /// An overlay appears for any hero at or below 30 percent of hpMax and above 0: with hpMax 200,
    /// that means 1 to 60 HP. The own hero uses the full-screen overlay, and allies use slots i +
    /// 1. The color is only reset when an overlay is first enabled, so the pulse keeps running.
    /// isFeedbackActive tells AnimateFeedbacks later in the same FixedUpdate whether any overlay
    /// applies.
    /// </summary>
    public void NearDeath () {
		if (heroInfo == null) {
			return;
		}
		
        isFeedbackActive = false;
        
        // Main hero
        if (heroInfo.hpCurrent <= (heroInfo.hpMax * 0.3f) && heroInfo.hpCurrent > 0 && !feedbackDeath.enabled) {
            if (!feedbackNearDeathScreen.enabled && !feedbackDeath.enabled) {
                feedbackNearDeathScreen.enabled = true;
                feedbackNearDeathScreen.material.color = feedbackNearDeathColor;
                
                feedBackNearDeathScreenColor = feedbackNearDeathColor;
            }

            isFeedbackActive = true;
        }
        else {
            feedbackNearDeathScreen.enabled = false;
        }

        // Allies
        for (int i = 0; i < myAllies.Count; i++) {
            if (i >= myAllies.Count) {
                break;
            }
            else {
                if (myAllies[i].hpCurrent <= (myAllies[i].hpMax * 0.3f) && myAllies[i].hpCurrent > 0) {
                    if (!feedbackNearDeath[i + 1].enabled) {
                        feedbackNearDeath[i + 1].enabled = true;
                        feedbackNearDeath[i + 1].material.color = feedbackNearDeathColor;
                    
                        currentFeedbackColor[i + 1] = feedbackNearDeathColor;
                    }
                    
                    isFeedbackActive = true;
                }
                else {
                    feedbackNearDeath[i + 1].enabled = false;
                }
            }
        }
	}
    
    /// <summary>
    /// Pulses each visible overlay's alpha as 0.3 + PingPong(time, 0.7), a value between 0.3 and
    /// 1.0 that repeats every 1.4 seconds; at time 1.0, PingPong gives 0.4 and the alpha is 0.7.
    /// The death overlay instead eases its alpha toward 0.5 each step, starting from the black
    /// color set in Awake.
    /// </summary>
    private void AnimateFeedbacks() {
        if (isFeedbackActive) {
            // Main hero & allies
            for (int i = 0; i < feedbackNearDeath.Length; i++) {
                if (feedbackNearDeath[i] != null && feedbackNearDeath[i].enabled) {
                    currentFeedbackColor[i].a = 0.3f + Mathf.PingPong(Time.time, 0.7f);
                    
                    feedbackNearDeath[i].material.color = currentFeedbackColor[i];
                }
            }

            // Screen
            if (feedbackNearDeathScreen != null && feedbackNearDeathScreen.enabled) {
                feedBackNearDeathScreenColor.a = 0.3f + Mathf.PingPong(Time.time, 0.7f);
            
                feedbackNearDeathScreen.material.color = feedBackNearDeathScreenColor;
            }
        }

        if (feedbackDeath.enabled) {
            feedbackDeathColor.a = Mathf.Lerp(feedbackDeathColor.a, 0.5f, Time.smoothDeltaTime);
        
            feedbackDeath.material.color = feedbackDeathColor;
        }
    }
}
