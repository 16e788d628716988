/*
 * Acts as the attack-range trigger of a character whose PlayMaker FSM drives its fighting.
 * StartLayer caches the parent, its NetAttributesController, the sphere and the enemy layers, and
 * must run before the callbacks, which read attributes without checking it. FixedUpdate watches
 * the FSM's "Opponent": if an attacked opponent drifts out of range it raises SetChase, and if one
 * turns invalid or dead it drops it and resets the chase target to the character's own position.
 * OnTriggerStay acts only for players: it restores a kept opponent, picks the nearest valid enemy
 * when idle, or confirms that a chased opponent has come into range.
 */
using UnityEngine;

/// <summary>
/// This class controls an individual Character Attack RANGE TRIGGER.
/// </summary>
public class NetTriggerPlayer : uLink.MonoBehaviour {
	
	/// <summary>
	/// FSM variable, state and event names, looked up by string, so they must match the names in
	/// the PlayMaker FSM.
	/// </summary>
	private const string OPPONENT = "Opponent";
	private const string ATTACK = "Attack";
	private const string IDLE = "Idle";
	private const string CHASE = "Chase";
	private const string IS_VALID = "isValid";
	private const string ON_PLAYER_ATTACK_RANGE = "OnPlayerAttackRange";
	private const string OUT_OF_RANGE = "OutOfAttackRange";
	
	private PlayMakerFSM behavior;
	private int unitLayer, structureLayer;
	
	public float timeToQuitChase = 0.0f;
	public float tmpTimeToQuitChase = 0.0f;
	
	/// <summary>
	/// Sentinel start value for the nearest-enemy search, reset before each search.
	/// </summary>
	private float distance = 100000.0f;
	
	private SphereCollider _collider;
	
	public enum tipo {Attack};
	public tipo range;
	
	private int redSideLayer, blueSideLayer, redStructuresLayer, blueStructuresLayer;
	
	private Transform opponentFeedback;
	
	private GameObject otherGameObject;
	private int otherLayer;
	
	private GameObject nextTarget;
	
	private Collider[] objectsAroundMe;
	
	private GameObject colGO;
	private float tmpDist;
	
	private float structureCompensation;
	
	private NetAttributesController attributes;
	private Transform myParent;
	
	private void StartLayer()
	{
		redSideLayer = LayerMask.NameToLayer("RedSide");
		redStructuresLayer = LayerMask.NameToLayer("RedStructures");
		
		blueSideLayer = LayerMask.NameToLayer("BlueSide");
		blueStructuresLayer = LayerMask.NameToLayer("BlueStructures");
		
		myParent = transform.parent;
		
		attributes = transform.parent.GetComponent<NetAttributesController>();
		_collider = GetComponent<SphereCollider>();
		
		if(gameObject.layer == LayerMask.NameToLayer("TriggerRed")) {
			unitLayer = blueSideLayer;
			structureLayer = blueStructuresLayer;
		} else if(gameObject.layer == LayerMask.NameToLayer("TriggerBlue")) {
			unitLayer = redSideLayer;
			structureLayer = redStructuresLayer;
		}
		
		behavior = transform.parent.GetComponent<NetAttributesController>().behavior;
	}
	
	void FixedUpdate() {
		if (behavior == null || attributes.returningToAltar)
			return;
		
		if (behavior.FsmVariables.GetFsmGameObject(OPPONENT).Value != null
			&& behavior.FsmVariables.GetFsmGameObject(OPPONENT).Value.layer != LayerMask.NameToLayer("Morto")
			&& behavior.ActiveStateName == ATTACK) {
			if(behavior.FsmVariables.GetFsmGameObject(OPPONENT).Value.layer == redStructuresLayer || behavior.FsmVariables.GetFsmGameObject(OPPONENT).Value.layer == blueStructuresLayer) {
				structureCompensation = behavior.FsmVariables.GetFsmGameObject(OPPONENT).Value.collider.bounds.extents.z;
			} else {
				structureCompensation = 0.0f;
			}
			
			// Structures subtract their z-extent from the distance. For example, with radius 3 and
			// extents.z 1.5, the chase starts beyond 4.5. The chase starts only while the opponent
			// is still valid.
			if (Vector3.Distance(behavior.FsmVariables.GetFsmGameObject(OPPONENT).Value.transform.position, transform.parent.position) - structureCompensation > GetComponent<SphereCollider>().radius
				&& behavior.Fsm.GetFsmGameObject(OPPONENT).Value.GetComponent<NetAttributesController>().behavior.FsmVariables.GetFsmBool(IS_VALID).Value) {
				behavior.Fsm.Event("SetChase");
			}
		}
		
		// Checa se o opponent atual eh valido
		if(behavior.FsmVariables.GetFsmGameObject(OPPONENT).Value != null && !behavior.Fsm.GetFsmGameObject(OPPONENT).Value.GetComponent<NetAttributesController>().behavior.FsmVariables.GetFsmBool(IS_VALID).Value) {
			attributes.DisableOpponentFeedback();
			behavior.Fsm.Event("InvalidOpponent");
			
			// Muda a posicao da pos de chase e dispara a interacao de chase
			attributes.target.transform.position = attributes.transform.position;
			attributes.GetComponent<NetInteraction_Chase>().SetChaseTarget(attributes.target);
		}
		
		// Dead opponents get the same handling. Both checks can fire in the same step.
		if(behavior.FsmVariables.GetFsmGameObject(OPPONENT).Value != null && behavior.Fsm.GetFsmGameObject(OPPONENT).Value.layer == LayerMask.NameToLayer("Morto")) {
			attributes.DisableOpponentFeedback();
			behavior.Fsm.Event("InvalidOpponent");
			
			// Muda a posicao da pos de chase e dispara a interacao de chase
			attributes.target.transform.position = attributes.transform.position;
			attributes.GetComponent<NetInteraction_Chase>().SetChaseTarget(attributes.target);
		}
	}
	
	public void SetNetFeedback(GameObject opp){
		// Sends SetOpponentFeedback to the owner of the given object's network view. Callers here
		// pass the character's own parent, not the opponent.
		opp.GetComponent<uLink.NetworkView>().RPC("SetOpponentFeedback", uLink.RPCMode.Owner);
	}
	
	void OnTriggerStay(Collider other)
	{
		if(!enabled) return;
		
		if(attributes.isPlayer)
		{
			if (other.GetComponent<NetAttributesController>() != null && other.GetComponent<NetAttributesController>().isInvisible) {
				return;
			}
			
			if (behavior == null) {
				return;
			}
			
			if (attributes.returningToAltar) {
				attributes.mantainOpponent = false;
				return;
			}
			
			// One-shot restore of the previous opponent. The flag is cleared straight away, so it
			// applies to a single callback.
			if (attributes.mantainOpponent && attributes.myLastOpponent != null && !attributes.returningToAltar) {	
				behavior.FsmVariables.GetFsmGameObject(OPPONENT).Value = attributes.myLastOpponent;
				behavior.Fsm.Event(ON_PLAYER_ATTACK_RANGE);
				SetNetFeedback(transform.parent.gameObject);
				
				attributes.mantainOpponent = false;
				return;
			}
			
			if (behavior.ActiveStateName == IDLE || behavior.ActiveStateName == CHASE) {
				otherGameObject = other.gameObject;
				otherLayer = otherGameObject.layer;
				
				if (otherLayer == unitLayer || otherLayer == structureLayer) {
					NetAttributesController otherAttributes = other.GetComponent<NetAttributesController>();
					
					HutongGames.PlayMaker.FsmBool isValid = otherAttributes.behavior.FsmVariables.GetFsmBool(IS_VALID);
					HutongGames.PlayMaker.FsmGameObject opponent = behavior.FsmVariables.GetFsmGameObject(OPPONENT);
					
					if (isValid.Value) {
						// Searches every collider within the trigger radius around the parent, not
						// just other, for the nearest valid enemy. For example, valid enemies at 2
						// and 3.5 yield the one at 2.
						if (opponent.Value == null && behavior.ActiveStateName == IDLE) {
							distance = 100000.0f;
							nextTarget = null;
							
							objectsAroundMe = Physics.OverlapSphere(myParent.position, _collider.radius);
							
							foreach(Collider col in objectsAroundMe) {
								colGO = col.gameObject;
								
								if (colGO.layer == unitLayer || colGO.layer == structureLayer) {
									if (colGO.GetComponent<NetAttributesController>().behavior.FsmVariables.GetFsmBool(IS_VALID).Value) {
										
										tmpDist = Vector3.Distance(col.transform.position, myParent.position);
										
										if(tmpDist < distance) {
											distance = tmpDist;
											nextTarget = colGO;
										}
									}
								}
							}
							
							// Rechecks the state and target before committing, in case the FSM
							// changed during the search.
							if (nextTarget != null && behavior.ActiveStateName == IDLE && nextTarget.GetComponent<NetAttributesController>().behavior.FsmVariables.GetFsmBool(IS_VALID).Value
								&& nextTarget.layer !=  LayerMask.NameToLayer("Morto") && !attributes.returningToAltar) {
								
								opponent.Value = nextTarget;
								behavior.Fsm.Event(ON_PLAYER_ATTACK_RANGE);
								SetNetFeedback(transform.parent.gameObject);
							}
						} else if (opponent.Value == other.gameObject && behavior.ActiveStateName == CHASE && !attributes.returningToAltar) {
							tmpTimeToQuitChase = 0.0f;
							behavior.Fsm.Event(ON_PLAYER_ATTACK_RANGE);
						}
					} else if (opponent.Value == otherGameObject) {
						attributes.DisableOpponentFeedback();
						behavior.Fsm.Event("InvalidOpponent");
						
						// Muda a posicao da pos de chase e dispara a interacao de chase
						attributes.target.transform.position = attributes.transform.position;
						attributes.GetComponent<NetInteraction_Chase>().SetChaseTarget(attributes.target);
					}
				}
			} else {
				// The cached overlap results are discarded whenever the FSM is neither idle nor
				// chasing.
				objectsAroundMe = null;
			}
		}
	}
}
