/*
 * Picks where a skill lands and keeps its object placed there, working across the owning client
 * and the server. On the owner, Update checks for a touch release each frame while canUseSkill is
 * set. It skips touches that hit the GUI layer, raycasts into the world and sends the point to the
 * server by RPC, chosen by positionType (location, rotation or opponent). On the server, the
 * SetSkill*Target methods compare the distance to skill.skillRange. In range they fire
 * FINISH_ANTICIPATION on the hero FSM. Out of range they move the FSM target, raise
 * OutOfSkillRange and set isOutOfRange, and FixedUpdate then polls until OnSkillRange fires. The
 * public methods at the end share their names with the RPCs sent here, and Start must run first
 * because it caches skill, nv, hero and the layers.
 */
using uLink;
using UnityEngine;
using HutongGames.PlayMaker;

/// <summary>
/// Shared state between frames: canUseSkill lets Update poll input; isOutOfRange makes FixedUpdate
/// poll distance on the server and lets a new touch cancel on the owner; isParent with parent makes
/// Update keep the skill object on a unit; isWaveMoving with waveTimer drives wave travel;
/// tmpLocation holds the last aimed point or opponent position and feeds SetPositions.
/// </summary>
public class NetSkillPosition : uLink.MonoBehaviour
{
	/// <summary>
	/// Name of the hero FSM variable that holds the active skill object. FINISH_ANTICIPATION is
	/// used both as an FSM event name and as an RPC name, and the RPC matches the
	/// FinishAnticipation method below.
	/// </summary>
	private const string CURRENT_SKILL = "currentSkill";
	private const string FINISH_ANTICIPATION = "FinishAnticipation";
	
	/// <summary>
	/// FSM bool read on heroes and opponents to tell whether a unit can still be targeted or
	/// followed.
	/// </summary>
	private const string IS_VALID = "isValid";
    
    /// <summary>
    /// Hero GameObject.
    /// </summary>
	private GameObject hero;
    /// <summary>
    /// The target GameObject, this is the one used for the skill damage.
    /// </summary>
	private GameObject target;
    /// <summary>
    /// Defines if the hero can use the skill.
    /// </summary>
	public bool canUseSkill = false;
    /// <summary>
    /// The position type for the current skill, if the skill is local, wave, opponent...
    /// </summary>
	private NetSkill.typePosition positionType;
    /// <summary>
    /// The camera GUI.
    /// </summary>
	private Camera cameraGUI;
    /// <summary>
    /// The NetSkill script parent.
    /// </summary>
	private NetSkill skill;
    /// <summary>
    /// The temporary hit Point.
    /// </summary>
	public Vector3 tmpLocation;
    /// <summary>
    /// My parent Transform.
    /// </summary>
	public Transform myParent;
    /// <summary>
    /// The skill parent Game Object.
    /// </summary>
	public GameObject parent;
    /// <summary>
    /// Defines if the script has a parent.
    /// </summary>
	public bool isParent = false;
    /// <summary>
    /// Defines if the target is out of range.
    /// </summary>
	private bool isOutOfRange = false;
    /// <summary>
    /// The local network view attached to me. INIT ON START
    /// </summary>
	private uLink.NetworkView nv;
    /// <summary>
    /// The closest distance found while searching for an opponent.
    /// </summary>
	private float distance;
    /// <summary>
    /// The opponent of the skill.
    /// </summary>
	public GameObject myOpponent = null;
    /// <summary>
    /// Temporary distance used in range checks.
    /// </summary>
	private float tmpDist;
    /// <summary>
    /// The blue team layer.
    /// </summary>
	private int blueSideLayer;
    /// <summary>
    /// The red team layer.
    /// </summary>
	private int redSideLayer;
    /// <summary>
    /// The obstacle layer.
    /// </summary>
	private int obstaculoLayer;
    /// <summary>
    /// The GUI layer.
    /// </summary>
	private int guiLayer;
    /// <summary>
    /// The enemy team layer used when searching for an opponent.
    /// </summary>
	private int tempLayer;
    /// <summary>
    /// Objects around me.
    /// </summary>
	private Collider[] objectsAroundMe;
    /// <summary>
    /// Ray hit info.
    /// </summary>
	private RaycastHit hit;
    /// <summary>
    /// ray to the 3d World.
    /// </summary>
	private Ray ray;
    /// <summary>
    /// ray to the GUI.
    /// </summary>
	private Ray rayHUD;
    /// <summary>
    /// Defines if the wave type skill is already moving.
    /// </summary>
	public bool isWaveMoving = false;
    /// <summary>
    /// Defines if the position of the skill must be updated by the hero position.
    /// </summary>
	public bool updatePosition = false;
    /// <summary>
    /// The is Valid Bool.
    /// </summary>
	private FsmBool isValid;
    /// <summary>
    /// Count the wave movement time.
    /// </summary>
	private float waveTimer = 0f;
    /// <summary>
    /// Reset the script by removing the parent of the skill and his target, and its wait to come in range.
    /// </summary>
	public void ResetScript()
	{
		// tmpLocation, myOpponent, positionType, isWaveMoving and updatePosition are not touched
		// here and keep their last values.
		target = null;
		isOutOfRange = false;
        canUseSkill = false;
        parent = null;
        isParent = false;
	}
    /// <summary>
    /// Sets the type of the position.
    /// </summary>
    /// <param name="_positionType">_Position type.</param>
	public void SetPositionType(NetSkill.typePosition _positionType)
	{
		// Overrides the value copied from the NetSkill in Start, which changes the branches that
		// Update, SetPositions and the targeting methods take.
		positionType = _positionType;
	}
    /// <summary>
    /// Sets the targets for this script.
    /// </summary>
    /// <param name="_target">_Target.</param>
    /// <param name="_hero">_Hero.</param>
	public void SetTargets(GameObject _target, GameObject _hero)
	{
		target = _target;
		hero = _hero;
	}
	// Use this for initialization
	void Start () 
	{
		
		// The object must be a child of a NetSkill, because skill is read from the parent and used
		// everywhere without a null check.
		myParent = transform.parent;
		skill = transform.parent.GetComponent<NetSkill>();
        positionType = skill.positionType;
		// The network view may sit on the parent or on the grandparent, so the parent is tried
		// first.
		if(transform.parent.GetComponent<uLinkNetworkView>() == null)
		{
            nv = transform.parent.parent.uLinkNetworkView();
		}
		else
		{
			nv = transform.parent.GetComponent<uLinkNetworkView>();
		}
		hero = skill.hero;
		// If no object named GUICamera exists, cameraGUI stays null. Update uses it only while
		// canUseSkill is set.
		if(GameObject.Find("GUICamera") != null)
		{
            cameraGUI = GameObject.Find("GUICamera").GetComponent<Camera>();
		}
		blueSideLayer = LayerMask.NameToLayer("BlueSide");
        redSideLayer  = LayerMask.NameToLayer("RedSide");
        obstaculoLayer      = LayerMask.NameToLayer("Obstaculo");
		guiLayer      = LayerMask.NameToLayer("GUI");
		
		// Moves the skill object to (-5000,-5000,-5000), far from the origin, until SetPositions
		// places it.
		myParent.transform.position = new Vector3(-5000,-5000,-5000);
	}
    /// <summary>
    /// Sets the hero position skill.
    /// </summary>
	public void SetHeroPosition()
	{
		// HeroLocal skills need no aiming. For player heroes the FSM is given this skill and its
		// index, then told that anticipation is over.
		if(positionType == NetSkill.typePosition.HeroLocal)
		{
			if(skill.isItem == false)
			{
				canUseSkill = false;
			}
			if(skill.hero.GetComponent<NetAttributesController>().isPlayer)
			{
				skill.heroAttributes.behavior.Fsm.GetFsmGameObject(CURRENT_SKILL).Value = transform.parent.gameObject;
				skill.heroAttributes.behavior.Fsm.GetFsmInt("indexSkill").Value = skill.indexSkill;
                skill.heroAttributes.behavior.Fsm.Event(FINISH_ANTICIPATION);
			}
		}
		else if(positionType == NetSkill.typePosition.HeroStay)
		{
			// HeroStay sets updatePosition so that Update keeps the skill object on the hero every
			// frame. It also binds isValid to the hero's own FSM bool.
			updatePosition = true;
			canUseSkill = false;
			if(skill.heroAttributes.behavior != null)
			{
				isValid = skill.heroAttributes.behavior.Fsm.GetFsmBool(IS_VALID);
				skill.heroAttributes.behavior.Fsm.GetFsmGameObject(CURRENT_SKILL).Value = transform.parent.gameObject;
				skill.heroAttributes.behavior.Fsm.GetFsmInt("indexSkill").Value = skill.indexSkill;
				skill.heroAttributes.behavior.Fsm.Event(FINISH_ANTICIPATION);
			}
		}
	}
    /// <summary>
    /// Sets the location target by mouse input
    /// </summary>
	private void SetLocationTarget()
	{
		if(positionType == NetSkill.typePosition.Local || positionType == NetSkill.typePosition.WaveLocal)
		{
			// Runs only on the owner, and only on the frame the touch is released.
			if(hero.uLinkNetworkView().isMine && NetInputController.instance.TouchEnd())
			{
				ray = Camera.main.ScreenPointToRay(NetInputController.instance.TouchPosition());
				// Casts up to 1000 units, filtered by skillMask. A miss does nothing, and
				// canUseSkill stays set for the next touch.
				if(Physics.Raycast(ray, out hit, 1000, NetInputController.instance.skillMask))
				{
					// Any obstacle collider within 0.5 units of the point aborts the skill. The
					// server is told FailSkill and the local side fails at once.
					Collider[] objects = Physics.OverlapSphere(hit.point, 0.5f);
					foreach(Collider col in objects)
					{
						if(col.gameObject.layer == LayerMask.NameToLayer("Obstaculo"))
						{
							nv.RPC("FailSkill", uLink.RPCMode.Server);
							if(skill.isItem == false)
							{
								canUseSkill = false;
							}
							skill.FailSKill();
							return;
						}
					}
					// On success only the point is sent, and no local state changes until the
					// server answers with its own RPCs.
					nv.RPC("SetSkillLocationTarget", uLink.RPCMode.Server, hit.point);
				}
			}
		}				
	}
    /// <summary>
    /// Sets the skill location target.
    /// </summary>
    /// <description>
    /// Server RPC only.
    /// </description>
    /// <param name="hitPos">_Hit position.</param>
	public void SetSkillLocationTarget(Vector3 hitPos)
	{
		// Runs only on the server, so other peers only learn the outcome through the RPCs sent
		// below.
		if(!uLink.Network.isServer)
		{
			return;
		}
		// tmpLocation is stored even when the next check ignores the request.
		tmpLocation = hitPos;
		
		// While the hero FSM is in its Skill state, a new aim point is ignored.
		if(skill.heroAttributes.behavior.ActiveStateName == "Skill")
		{
			return;
		}
		skill.hero.transform.LookAt(skill.heroAttributes.target.transform);
		// Example with hero at (0,0,0) and skillRange 5: hit (6,0,0) has distance 6, so the hero
		// must walk first; hit (3,0,0) has distance 3, so the skill fires now.
		if(Vector3.Distance(skill.hero.transform.position, hitPos) > skill.skillRange)
		{
			nv.RPC("SetTempLocation", uLink.RPCMode.Others, hitPos);
			if(skill.isItem == false)
			{
				canUseSkill = false;
			}
			skill.heroAttributes.behavior.Fsm.GetFsmGameObject(CURRENT_SKILL).Value = transform.parent.gameObject;
			skill.heroAttributes.behavior.Fsm.GetFsmInt("indexSkill").Value = skill.indexSkill;
			// The FSM's own target object is moved to the aimed point, and FixedUpdate measures
			// the distance from the hero to this object.
			target = skill.heroAttributes.behavior.FsmVariables.GetFsmGameObject("target").Value;
			target.transform.position = hitPos;
			isOutOfRange = true;
			skill.heroAttributes.behavior.Fsm.Event("OutOfSkillRange");
            // Peers get the target position, then active-skill, out-of-range and
            // finish-anticipation notices, so their FSMs mirror the server.
            nv.RPC("SetTarget", uLink.RPCMode.Others, target.transform.position);
            nv.RPC("SetThisAsActiveSkill", uLink.RPCMode.Others);
			nv.RPC("SetOutOfRange", uLink.RPCMode.Others, true);
			nv.RPC(FINISH_ANTICIPATION, uLink.RPCMode.Others);
			skill.SetDidFinishAnticipation(true);
		}
		else
		{
			// In-range branch: the event is fired locally and passed through
			// NetFSMWrapper.NetEvent, and only the owner is asked to hide its feedback.
			tmpLocation = hitPos;
			if(skill.isItem == false)
			{
				canUseSkill = false;
			}
			nv.RPC("SetTempLocation", uLink.RPCMode.Others, tmpLocation);
			skill.heroAttributes.behavior.Fsm.GetFsmGameObject(CURRENT_SKILL).Value = transform.parent.gameObject;
			skill.heroAttributes.behavior.Fsm.GetFsmInt("indexSkill").Value = skill.indexSkill;
            
            skill.heroAttributes.behavior.Fsm.Event(FINISH_ANTICIPATION);
            skill.SetDidFinishAnticipation(true);
            nv.RPC("SetThisAsActiveSkill", uLink.RPCMode.Others);
			skill.heroAttributes.GetComponent<NetFSMWrapper>().NetEvent(FINISH_ANTICIPATION);
            nv.RPC(FINISH_ANTICIPATION, uLink.RPCMode.Others);
			nv.RPC("HideFeedback", uLink.RPCMode.Owner);
			skill.HideFeedback();
		}
	}
    /// <summary>
    /// Sets the opponent target by mouse input.
    /// </summary>
	private void SetOpponentTarget()
	{
		if(positionType == NetSkill.typePosition.Opponent || positionType == NetSkill.typePosition.WaveOpponent)
		{
			// Player heroes aim by touch, while AI heroes read their opponent from their FSM.
			if(hero.uLinkNetworkView().isMine)
			{
				if(hero.GetComponent<NetAttributesController>().isPlayer)
				{
					if(NetInputController.instance.TouchEnd())
					{
						ray = Camera.main.ScreenPointToRay(NetInputController.instance.TouchPosition());
						bool rayRes = Physics.Raycast(ray, out hit, 1000, NetInputController.instance.skillMask);
                        if(rayRes)
                        {
                            // Only the hit collider's layer is checked here, with no sphere test
                            // around the point. The server then picks the actual unit near the
                            // point.
                            if(hit.transform.gameObject.layer != obstaculoLayer)
                            {
                                nv.RPC("SetSkillOpponentTarget", uLink.RPCMode.Server, hit.point);
                            }
                            else
                            {
                                nv.RPC("FailSkill", uLink.RPCMode.Server);
                                if(skill.isItem == false)
                                {
                                    canUseSkill = false;
                                }
                                skill.FailSKill();
                            }
                        }
					}
				}
                else if(!hero.GetComponent<NetAttributesController>().isPlayer)
				{
					// AI branch: it reads the FSM's Opponent variable. It accepts the unit only if
					// it is on RedSide or BlueSide and its isValid bool is true; otherwise it
					// fails.
					myOpponent = skill.heroAttributes.behavior.FsmVariables.GetFsmGameObject("Opponent").Value;
					
					if(myOpponent != null)
					{
						if(myOpponent.layer == LayerMask.NameToLayer("RedSide") || myOpponent.layer == LayerMask.NameToLayer("BlueSide"))
						{
							if(myOpponent.GetComponent<NetAttributesController>().behavior.Fsm.GetFsmBool(IS_VALID).Value)
							{
								if(skill.isItem == false)
								{
									canUseSkill = false;
								}
								// The AI path sends no RPC to the server. It sets parent and
								// isValid locally so that Update follows the opponent.
								tmpLocation = myOpponent.transform.position;
								if(uLink.Network.isServer)
								{
									skill.hero.transform.LookAt(skill.heroAttributes.target.transform);
								}
								parent = myOpponent;
								isValid = parent.GetComponent<NetAttributesController>().behavior.Fsm.GetFsmBool(IS_VALID);
								skill.heroAttributes.behavior.Fsm.GetFsmGameObject(CURRENT_SKILL).Value = transform.parent.gameObject;
								skill.heroAttributes.behavior.Fsm.GetFsmInt("indexSkill").Value = skill.indexSkill;
								skill.heroAttributes.behavior.Fsm.Event(FINISH_ANTICIPATION);
							}
							else
							{
								skill.FailSKill();
							}
						}
						else
						{
							skill.FailSKill();
						}
					}
					else
					{
						skill.FailSKill();
					}
				}
				else
				{
					Debug.Log("ERROR ON AI SKILL");
				}
			}
		}
    }

    /// <summary>
    /// Sets the skill opponent target.
    /// </summary>
    /// <description>
    /// Server RPC only.
    /// </description>
    /// <param name="hit">_Mouse input Vector3.</param>
	public void SetSkillOpponentTarget(Vector3 hit)
	{
		if(!uLink.Network.isServer)
		{
			return;
		}
		
		// The starting distance of 100000 means the first valid candidate always replaces it.
		distance = 100000;
		myOpponent = null;
		// The enemy layer is the opposite team's. A hero on any layer other than RedSide searches
		// RedSide.
		if(hero.layer == redSideLayer)
		{
			tempLayer = blueSideLayer;
		}
		else
		{
			tempLayer = redSideLayer;
		}
		// Candidates are colliders touching a 0.5-unit sphere at the point. Each must be on the
		// enemy layer, have a NetAttributesController with a behavior, and have isValid true, and
		// the one nearest the point wins. Example: enemies at 0.2 and 0.4 units, so the one at 0.2
		// is kept.
		objectsAroundMe = Physics.OverlapSphere(hit, 0.5f);
		foreach(Collider col in objectsAroundMe)
		{
			NetAttributesController attributes = col.GetComponent<NetAttributesController>();
			PlayMakerFSM fsm;
			if(attributes != null)
			{
				fsm = attributes.behavior;
			}
			else
			{
				fsm = null;
			}
			if(col.gameObject.layer == tempLayer && fsm != null && fsm.FsmVariables.GetFsmBool(IS_VALID).Value)
			{
				tmpDist = Vector3.Distance(hit, col.transform.position);
				if(tmpDist < distance)
				{
					distance = tmpDist;
					myOpponent = col.gameObject;
				}
			}
		}
		if(myOpponent != null)
		{
			// After the search, a dead-layer (Morto), invisible or invincible opponent is dropped,
			// which fails the skill below.
			if(myOpponent.layer == LayerMask.NameToLayer("Morto") || myOpponent.GetComponent<NetAttributesController>().isInvisible || myOpponent.GetComponent<NetAttributesController>().isInvincible)
			{
				myOpponent = null;
			}
		}
		if(skill.isItem == false)
		{
			canUseSkill = false;
		}
		// No target, so the skill fails here and on the other peers, and any wait for range is
		// cleared.
		if(myOpponent == null)
		{
			skill.FailSKill();
			nv.RPC("FailSkill", uLink.RPCMode.Others);
			isOutOfRange = false;
		}
		else
		{
			skill.opponent = myOpponent;
            // The opponent is sent as a viewID, and peers resolve it in SetOpponent.
            nv.RPC("SetOpponent", uLink.RPCMode.Others, myOpponent.uLinkNetworkView().viewID);
			// Out of range: parent and isOutOfRange are set. FixedUpdate then keeps moving the FSM
			// target onto the opponent until the hero is within skillRange.
			if(Vector3.Distance(myOpponent.transform.position, skill.hero.transform.position) > skill.skillRange)
			{
				skill.heroAttributes.behavior.Fsm.GetFsmGameObject(CURRENT_SKILL).Value = transform.parent.gameObject;
				skill.heroAttributes.behavior.Fsm.GetFsmInt("indexSkill").Value = skill.indexSkill;
				
				skill.SetDidFinishAnticipation(true);
				nv.RPC("SetThisAsActiveSkill", uLink.RPCMode.Others);
                nv.RPC(FINISH_ANTICIPATION, uLink.RPCMode.Others);
				
				tmpLocation = myOpponent.transform.position;
				nv.RPC("SetTempLocation", uLink.RPCMode.Others, tmpLocation);
				parent = myOpponent;
				isValid = parent.GetComponent<NetAttributesController>().behavior.Fsm.GetFsmBool(IS_VALID);
				if(uLink.Network.isServer)
				{
					skill.hero.transform.LookAt(myOpponent.transform.position);
				}
				target = skill.heroAttributes.behavior.FsmVariables.GetFsmGameObject("target").Value;
				isOutOfRange = true;
				skill.heroAttributes.behavior.Fsm.Event("OutOfSkillRange");
                skill.heroAttributes.GetComponent<NetFSMWrapper>().NetEvent("OutOfSkillRange");
				
			}
			else
			{
				// In range: the same FSM and RPC sequence as a location skill, plus tmpLocation
				// and parent set to the opponent so that the skill object follows it.
				if(skill.isItem == false)
				{
					canUseSkill = false;
				}
				skill.heroAttributes.behavior.Fsm.GetFsmGameObject(CURRENT_SKILL).Value = transform.parent.gameObject;
				skill.heroAttributes.behavior.Fsm.GetFsmInt("indexSkill").Value = skill.indexSkill;
                skill.heroAttributes.behavior.Fsm.Event(FINISH_ANTICIPATION);
				skill.SetDidFinishAnticipation(true);
                nv.RPC("SetThisAsActiveSkill", uLink.RPCMode.Others);
                skill.heroAttributes.GetComponent<NetFSMWrapper>().NetEvent(FINISH_ANTICIPATION);
                nv.RPC(FINISH_ANTICIPATION, uLink.RPCMode.Others);
                
                
                nv.RPC("HideFeedback", uLink.RPCMode.Owner);
				tmpLocation = myOpponent.transform.position;
				nv.RPC("SetTempLocation", uLink.RPCMode.Others, tmpLocation);
				parent = myOpponent;
				isValid = parent.GetComponent<NetAttributesController>().behavior.Fsm.GetFsmBool(IS_VALID);
				if(uLink.Network.isServer)
				{
					skill.hero.transform.LookAt(myOpponent.transform.position);
				}
				skill.HideFeedback();
			}
		}
    }
    /// <summary>
    /// Sets my parent position.
    /// </summary>
	public void SetPositions()
	{
		// Called once the skill is ready to appear. It places the parent skill object according to
		// positionType and sets the flags Update uses to keep it placed.
		if(positionType == NetSkill.typePosition.Rotation)
		{
			// Only the Rotation branch checks hero for null. The other branches read skill.hero
			// directly.
			if(hero == null)
			{
				return;
			}
			// Rotation skills start at the hero. Only the server faces them toward the FSM target.
			myParent.position = skill.hero.transform.position;
			if(uLink.Network.isServer)
			{
				myParent.LookAt(skill.heroAttributes.target.transform);
			}
		}
		else if(positionType == NetSkill.typePosition.HeroLocal)
		{
			myParent.position = skill.hero.transform.position;
		}
		else if(positionType == NetSkill.typePosition.HeroStay)
		{
			myParent.position = skill.hero.transform.position;
			isParent = true;
			updatePosition = true;
		}
		else if(positionType == NetSkill.typePosition.Opponent)
		{
			// Opponent skills start at the stored opponent position. isParent makes Update snap
			// them onto parent every frame after that.
			myParent.position = tmpLocation;
			isParent = true;
		}
		else if(positionType == NetSkill.typePosition.Local)
		{
			myParent.position = tmpLocation;
		}
		else if(positionType == NetSkill.typePosition.WaveOpponent)
		{
			// WaveOpponent starts at the hero. Update then steers it toward parent while
			// isWaveMoving is set.
			myParent.position = skill.hero.transform.position;
			isParent = true;
		}
		else if(positionType == NetSkill.typePosition.WaveRotation)
		{
			myParent.position = skill.hero.transform.position;
			if(uLink.Network.isServer)
			{
				myParent.LookAt(skill.heroAttributes.target.transform);
			}
			else
			{
                // Clients have no FSM target to aim at, so the wave copies the hero's rotation
                // instead.
                myParent.transform.rotation = hero.transform.rotation;
			}
			waveTimer = 0f;
		}
		else if(positionType == NetSkill.typePosition.WaveLocal)
		{
			myParent.position = skill.hero.transform.position;
			if(uLink.Network.isServer)
			{
				myParent.LookAt(skill.heroAttributes.target.transform);
			}
			else
			{
				// On clients WaveLocal faces tmpLocation, which the server sent through
				// SetTempLocation.
				myParent.LookAt(tmpLocation);
			}
			waveTimer = 0f;
		}
	}
    /// <summary>
    /// Sets the rotation target by mouse.
    /// </summary>
	private void SetRotationTarget()
	{
		if(positionType == NetSkill.typePosition.Rotation || positionType == NetSkill.typePosition.WaveRotation)
		{
			if(hero.uLinkNetworkView().isMine)
			{
				// Player heroes send the touched point to the server, unless the hit collider is
				// an obstacle.
				if(hero.GetComponent<NetAttributesController>().isPlayer)
				{
					if(NetInputController.instance.TouchEnd())
					{
						ray = Camera.main.ScreenPointToRay(NetInputController.instance.TouchPosition());
						bool rayRes = Physics.Raycast(ray, out hit, 1000, NetInputController.instance.skillMask);
                        if(rayRes)
                        {
                            if(hit.transform.gameObject.layer != obstaculoLayer)
                            {
                                nv.RPC("SetSkillRotationTarget", uLink.RPCMode.Server, hit.point);
                            }
                            else
                            {
                                nv.RPC("FailSkill", uLink.RPCMode.Server);
                                if(skill.isItem == false)
                                {
                                    canUseSkill = false;
                                }
                                skill.FailSKill();
                            }
                        }
					}
				}
				else if(positionType == NetSkill.typePosition.Rotation || positionType == NetSkill.typePosition.WaveRotation)
				{
					
					// AI heroes skip the server round trip. They flatten tmpLocation to height 0
					// and enable NetSkillTargets directly.
					if(!hero.GetComponent<NetAttributesController>().isPlayer)
					{
						if(skill.isItem == false)
						{
							canUseSkill = false;
						}
						tmpLocation = new Vector3(tmpLocation.x, 0, tmpLocation.z);
						skill.SetDidFinishAnticipation(true);
						if(uLink.Network.isServer)
						{
							myParent.LookAt(skill.heroAttributes.target.transform);
						}
						
						GetComponent<NetSkillTargets>().SetCanUseSkill(true);
						skill.heroAttributes.behavior.Fsm.GetFsmGameObject(CURRENT_SKILL).Value = transform.parent.gameObject;
						skill.heroAttributes.behavior.Fsm.GetFsmInt("indexSkill").Value = skill.indexSkill;
						skill.heroAttributes.behavior.Fsm.Event(FINISH_ANTICIPATION);
					}
				}
			}
			
		}
	}
    /// <summary>
    /// Sets the skill Rotation Target.
    /// </summary>
    /// <param name="hit">Mouse input Vector3.</param>
	public void SetSkillRotationTarget(Vector3 hit)
	{
		if(!uLink.Network.isServer)
		{
			return;
		}
		// Range is enforced only when limitedWaveRange is set. Otherwise any aimed distance fires
		// at once through the else branch.
		if(skill.limitedWaveRange)
		{
			if(Vector3.Distance(skill.hero.transform.position, hit) > skill.skillRange)
			{
				if(skill.isItem == false)
				{
					canUseSkill = false;
				}
				skill.heroAttributes.behavior.Fsm.GetFsmGameObject(CURRENT_SKILL).Value = transform.parent.gameObject;
				skill.heroAttributes.behavior.Fsm.GetFsmInt("indexSkill").Value = skill.indexSkill;
				target = skill.heroAttributes.behavior.FsmVariables.GetFsmGameObject("target").Value;
				// The FSM target is moved to the new hit point, so the hero walks toward the aimed
				// spot.
				target.transform.position = hit;
				isOutOfRange = true;
				skill.heroAttributes.behavior.Fsm.Event("OutOfSkillRange");
                skill.heroAttributes.GetComponent<NetFSMWrapper>().NetEvent("OutOfSkillRange");
				skill.SetDidFinishAnticipation(true);
				nv.RPC("SetThisAsActiveSkill", uLink.RPCMode.Others);
                nv.RPC(FINISH_ANTICIPATION, uLink.RPCMode.Others);
			}
			else
			{
				
				if(skill.isItem == false)
				{
					canUseSkill = false;
				}
				skill.SetDidFinishAnticipation(true);
				// In range, NetSkillTargets on this object is enabled directly, and other peers
				// are asked to run SetCanUseSkill(true).
				GetComponent<NetSkillTargets>().SetCanUseSkill(true);
				nv.RPC("SetCanUseSkill", uLink.RPCMode.Others, true);
				skill.heroAttributes.behavior.Fsm.GetFsmGameObject(CURRENT_SKILL).Value = transform.parent.gameObject;
				skill.heroAttributes.behavior.Fsm.GetFsmInt("indexSkill").Value = skill.indexSkill;
				skill.heroAttributes.behavior.Fsm.Event(FINISH_ANTICIPATION);
				nv.RPC("SetThisAsActiveSkill", uLink.RPCMode.Others);
                skill.heroAttributes.GetComponent<NetFSMWrapper>().NetEvent(FINISH_ANTICIPATION);
                nv.RPC(FINISH_ANTICIPATION, uLink.RPCMode.Others);
				nv.RPC("HideFeedback", uLink.RPCMode.Owner);
				skill.HideFeedback();
			}
		}
		else
		{
			Debug.Log("EH AQUI MESMO QUE DEVERIA ENTRAR");
			if(skill.isItem == false)
			{
				canUseSkill = false;
			}
			skill.SetDidFinishAnticipation(true);
			GetComponent<NetSkillTargets>().SetCanUseSkill(true);
			nv.RPC("SetCanUseSkill", uLink.RPCMode.Others, true);
			skill.heroAttributes.behavior.Fsm.GetFsmGameObject(CURRENT_SKILL).Value = transform.parent.gameObject;
			skill.heroAttributes.behavior.Fsm.GetFsmInt("indexSkill").Value = skill.indexSkill;
			skill.heroAttributes.behavior.Fsm.Event(FINISH_ANTICIPATION);
			nv.RPC("SetThisAsActiveSkill", uLink.RPCMode.Others);
			skill.heroAttributes.GetComponent<NetFSMWrapper>().NetEvent(FINISH_ANTICIPATION);
			nv.RPC(FINISH_ANTICIPATION, uLink.RPCMode.Others);
			nv.RPC("HideFeedback", uLink.RPCMode.Owner);
			skill.HideFeedback();
		}
	}
    /// <summary>
    /// Update the hero position and look at.
    /// </summary>
	void Update () 
	{
		// Does nothing until the NetSkill has its hero attributes.
		if(skill.heroAttributes == null)
		{
			return;
		}
		// While the hero FSM is in Skill, the server keeps rotation skills' heroes facing the FSM
		// target each frame.
		if((positionType == NetSkill.typePosition.Rotation || positionType == NetSkill.typePosition.WaveRotation))
		{
			if(uLink.Network.isServer)
			{
				if(skill.heroAttributes.behavior.ActiveStateName == "Skill")
				{
					skill.hero.transform.LookAt(skill.heroAttributes.target.transform.position);
				}
			}	
		}
		if(updatePosition)
		{
			myParent.transform.position = skill.hero.transform.position;
		}
		// Keeps the skill object on its parent unit. WaveOpponent instead travels toward it on the
		// server only, and snaps once within waveMinDistance. Example: waveSpeed 10 with a
		// smoothDeltaTime of 0.02 moves it 0.2 units per frame.
		if(isParent && parent != null)
		{
			if(positionType == NetSkill.typePosition.WaveOpponent)
            {
				if(isWaveMoving)
				{
					if(uLink.Network.isServer)
					{
						if(Vector3.Distance(myParent.position, parent.transform.position) <= skill.waveMinDistance)
						{
							myParent.position = parent.transform.position;
							isWaveMoving = false;
						}
						else
						{
						    myParent.LookAt(parent.transform);
						    myParent.Translate(myParent.forward * (skill.waveSpeed * Time.smoothDeltaTime), Space.World);
						}
					}
				}
            }
			else
			{
				myParent.position = parent.transform.position;
			}
			//The hero can hide or escape
			if(skill.hero.GetComponent<NetAttributesController>().isPlayer)
			{ 
				// For player heroes, once the followed unit's isValid turns false, parent is
				// cleared, and the next frame stops any wave.
				if(!isValid.Value)
				{
                    parent = null;
				}
			}
		}
		else if(isParent && parent == null)
		{
			isWaveMoving = false;
		}
		if(isWaveMoving)
        {
            // Location and rotation waves go straight along their forward direction until
            // waveTimer passes waveDuration. Travel uses smoothDeltaTime while the timer uses
            // deltaTime.
            if(positionType == NetSkill.typePosition.WaveRotation || positionType == NetSkill.typePosition.WaveLocal)
            {
                myParent.Translate(myParent.forward * (skill.waveSpeed * Time.smoothDeltaTime), Space.World);
                waveTimer += Time.deltaTime;
                if(waveTimer > skill.waveDuration)
                {
                    isWaveMoving = false;
					waveTimer = 0f;
                }
            }
            else if(isParent == false)
            {
                isWaveMoving = false;
            }
        }
		// Everything below handles input, so it runs only where this network view is owned.
		if(!nv.isMine)
		{
			return;
		}
        if(canUseSkill)
        {
			if(positionType == NetSkill.typePosition.Local || positionType == NetSkill.typePosition.WaveLocal)
			{
				// A 10-unit ray from the GUI camera that hits the GUI layer means the touch was on
				// the HUD, so the frame is skipped rather than aiming.
				rayHUD = cameraGUI.ScreenPointToRay(NetInputController.instance.TouchPosition());
				if(Physics.Raycast(rayHUD, out hit, 10, NetInputController.instance.skillMask))
				{
					if(hit.transform.gameObject.layer == guiLayer)
					{
						return;
					}
				}
				SetLocationTarget();
			}
			else if(positionType == NetSkill.typePosition.Rotation || positionType == NetSkill.typePosition.WaveRotation)
			{
				rayHUD = cameraGUI.ScreenPointToRay(NetInputController.instance.TouchPosition());
				if(Physics.Raycast(rayHUD, out hit, 10, NetInputController.instance.skillMask))
				{
					if(hit.transform.gameObject.layer == guiLayer)
					{
						return;
					}
				}
				SetRotationTarget();
			}
			else if(positionType == NetSkill.typePosition.Opponent || positionType == NetSkill.typePosition.WaveOpponent)
			{
				rayHUD = cameraGUI.ScreenPointToRay(NetInputController.instance.TouchPosition());
				if(Physics.Raycast(rayHUD, out hit, 10, NetInputController.instance.skillMask))
				{
					if(hit.transform.gameObject.layer == guiLayer)
					{
						return;
					}
				}
				SetOpponentTarget();
			}
		}
		// While the hero is walking into range, any new touch start cancels the skill on the
		// server and locally.
		if(isOutOfRange && NetInputController.instance.TouchStart())
		{
			nv.RPC("FailSkill", uLink.RPCMode.Server);
			skill.FailSKill();
			isOutOfRange = false;
		}
	}
	/// <summary>
	/// Update the server Skill target to know if it is in range or not.
	/// </summary>
	void FixedUpdate()
	{
		// Server-only range polling. It is paused while the hero FSM is already in Skill.
		if(uLink.Network.isServer && isOutOfRange)
		{
			if(skill.heroAttributes.behavior.ActiveStateName == "Skill")
			{
				return;
			}
			// For opponent skills the FSM target is moved onto the opponent every physics step,
			// and peers receive the new tmpLocation.
			if(positionType == NetSkill.typePosition.Opponent || positionType == NetSkill.typePosition.WaveOpponent)
			{
				if(myOpponent != null)
				{
					nv.RPC("SetTempLocation", uLink.RPCMode.Others, myOpponent.transform.position);
					tmpLocation = myOpponent.transform.position;
					target.transform.position = tmpLocation;
				}
			}
			if(target != null)
			{
				tmpDist = Vector3.Distance(skill.hero.transform.position, target.transform.position);
			}
			else
			{
				return;
			}
			// Example with skillRange 5: at distance 4.9 OnSkillRange fires, the wait ends and
			// peers are told SetOutOfRange(false).
			if(tmpDist <= skill.skillRange)
			{
				skill.heroAttributes.behavior.Fsm.Event("OnSkillRange");
				isOutOfRange = false;
				skill.HideFeedback();
				nv.RPC("SetOutOfRange", uLink.RPCMode.Others, false);
			}
		}
	}
    /// <summary>
    /// Starts the wave movement.
    /// </summary>
	public void StartWave()
	{
		// Update starts moving the wave from the next frame.
		isWaveMoving = true;
	}
    /// <summary>
    /// Stops the wave movement.
    /// </summary>
	public void StopWave()
	{
		isWaveMoving = false;
        // Clears the timer so that the next wave gets its full waveDuration.
        waveTimer = 0f;
	}
	/// <summary>
	/// RPC target for SetOpponent: looks up the unit by the viewID the server sent.
	/// </summary>
	public void SetOpponent(uLink.NetworkViewID id)
	{
		myOpponent = uLink.NetworkView.Find(id).gameObject;
		
	}
    /// <summary>
    /// RPC target for SetTarget: each call builds a new empty GameObject at pos and uses it as
    /// target on this peer.
    /// </summary>
    public void SetTarget(Vector3 pos)
    {
        GameObject _target = new GameObject();
        _target.transform.position = pos;
        target = _target;
    }
	/// <summary>
	/// RPC target for SetOutOfRange. Only player heroes react, by mirroring the server's range flag
	/// and FSM events.
	/// </summary>
	public void SetOutOfRange(bool rangeness)
	{
		if(!skill.heroAttributes.isPlayer)
		{
			return;
		}
		isOutOfRange = rangeness;
		if(rangeness)
		{
			skill.heroAttributes.behavior.Fsm.Event("OutOfSkillRange");
		}
		else
		{
			skill.heroAttributes.behavior.Fsm.Event("OnSkillRange");
			skill.HideFeedback();
		}
	}
	/// <summary>
	/// RPC target for SetTempLocation: stores the server's aim point. The log line differs by
	/// isPlayer, but the effect is the same.
	/// </summary>
	public void SetTempLocation(Vector3 hit)
	{
		if(!skill.heroAttributes.isPlayer)
		{
			Debug.Log("Proxy recebeu tmpLocation" + hit);
		}
		else
		{
			Debug.Log("Onwer recebeu tmpLocation" + hit);
		}
		tmpLocation = hit;
	}
	/// <summary>
	/// RPC target for SetThisAsActiveSkill: for player heroes it writes this skill and its index
	/// into the hero FSM.
	/// </summary>
	public void SetThisAsActiveSkill()
	{
		if(skill.heroAttributes.isPlayer)
		{
			skill.heroAttributes.behavior.Fsm.GetFsmGameObject(CURRENT_SKILL).Value = transform.parent.gameObject;
			skill.heroAttributes.behavior.Fsm.GetFsmInt("indexSkill").Value = skill.indexSkill;
		}
	}
	/// <summary>
	/// RPC target for FailSkill, which follows the same path as a local failure.
	/// </summary>
	public void FailSkill()
	{
		if(skill.isItem == false)
		{
			canUseSkill = false;
		}
		skill.FailSKill();
	}
	/// <summary>
	/// RPC target for FINISH_ANTICIPATION, which marks the skill's anticipation as done.
	/// </summary>
	public void FinishAnticipation()
	{
		skill.SetDidFinishAnticipation(true);
	}
	/// <summary>
	/// Sets only this component's flag. Update reads it before polling input.
	/// </summary>
	public void SetCanUseSkill(bool canUse)
	{
		canUseSkill = canUse;
	}
}
