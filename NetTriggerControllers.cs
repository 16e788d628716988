/*
 * Acts as one range trigger of an AI unit driven by a PlayMaker FSM; the range setting picks
 * Attack, View or Chase behaviour. While enemy units or structures stay in or leave the sphere, it
 * writes the chosen target into the FSM's "Opponent" variable and raises FSM events. StartMe must
 * run first: until it sets behavior, FixedUpdate and the trigger callbacks return at once, and
 * bActivated gates the chase timeout in Update. FixedUpdate drops an attacked opponent that moves
 * out of range, and Update ends a chase that lasts too long. A target counts only if it has a
 * NetAttributesController, is not invisible and its own FSM's "isValid" bool is true.
 */
using UnityEngine;

public class NetTriggerControllers : MonoBehaviour {
	
	private PlayMakerFSM behavior;
	private int unitLayer, structureLayer;
	
	/// <summary>
	/// Seconds an Attack-range trigger lets the FSM stay in Chase before it forces OutOfChaseRange.
	/// </summary>
	private float timeToQuitChase = 2.5f;
	private float tmpTimeToQuitChase;
	private bool bActivated;
	
	public enum tipo {Attack, View, Chase};
	public tipo range;
	
	private int redStructuresLayer, blueStructuresLayer;
	
	private int otherLayer;
	private GameObject otherGameObject;
	private HutongGames.PlayMaker.FsmGameObject opponent;
	private HutongGames.PlayMaker.FsmBool isValid;
	
	private float structureCompensation;
	
	void Update() {
		// The timer resets whenever the FSM is not in Chase, so it measures only continuous time
		// spent chasing.
		if(bActivated && range == tipo.Attack && behavior.ActiveStateName == "Chase") {
			tmpTimeToQuitChase += Time.deltaTime;
			
			if(tmpTimeToQuitChase > timeToQuitChase) {
				behavior.Fsm.Event("OutOfChaseRange");
				tmpTimeToQuitChase = 0;
			}
		} else {
			tmpTimeToQuitChase = 0;
		}
	}
	
	void StartMe()
	{
		// Enemy layers are chosen from the trigger's own layer. Any other layer leaves unitLayer
		// and structureLayer at 0.
		if (gameObject.layer == LayerMask.NameToLayer("TriggerRed")) {
			unitLayer = LayerMask.NameToLayer("BlueSide");
			structureLayer = LayerMask.NameToLayer("BlueStructures");
		} else if (gameObject.layer == LayerMask.NameToLayer("TriggerBlue")) {
			unitLayer = LayerMask.NameToLayer("RedSide");
			structureLayer = LayerMask.NameToLayer("RedStructures");
		}
		bActivated = true;
		behavior = transform.parent.GetComponent<NetAttributesController>().behavior;
		redStructuresLayer = LayerMask.NameToLayer("RedStructures");
		blueStructuresLayer = LayerMask.NameToLayer("BlueStructures");
	}
	
	void FixedUpdate() {
		if (behavior == null)
			return;
		
		opponent = behavior.FsmVariables.GetFsmGameObject("Opponent");
		
		if(opponent.Value != null && behavior.ActiveStateName == "Attack") {
			
			// Structures widen the range by their collider's z-extent plus 0.1. For example, with
			// radius 2 and extents.z 1.5, the opponent is out of range only beyond 3.6.
			if(opponent.Value.layer == redStructuresLayer || opponent.Value.layer == blueStructuresLayer) {
				structureCompensation = opponent.Value.collider.bounds.extents.z + 0.1f;
			} else {
				structureCompensation = 0.0f;
			}
			
			if (Vector3.Distance(opponent.Value.transform.position, transform.parent.position) > GetComponent<SphereCollider>().radius + structureCompensation) {
				behavior.Fsm.Event("OutOfAttackRange");
				// Opponent is cleared after the event is raised.
				opponent.Value = null;
			}
		}
	}
	
	void OnTriggerStay(Collider other)
	{
		if(!enabled) return;
		
		if(behavior == null) {
			return;
		}
		
		// No retargeting while stunned, casting, dead or preparing a skill.
		if (behavior.ActiveStateName == "Stun" || behavior.ActiveStateName == "Skill" ||
			behavior.ActiveStateName == "Skill Anticipation" || behavior.ActiveStateName == "Dead") {
			return;
		}
		
		if (other.GetComponent<NetAttributesController>() != null) {
			if (other.GetComponent<NetAttributesController>().isInvisible) {
				return;
			}
			
			otherGameObject = other.gameObject;
			otherLayer = otherGameObject.layer;
			
			opponent = behavior.FsmVariables.GetFsmGameObject("Opponent");
			
			if (other.GetComponent<NetAttributesController>().behavior == null) {
				return;
			}
			
			isValid = other.GetComponent<NetAttributesController>().behavior.FsmVariables.GetFsmBool("isValid");
			
			if (range == tipo.Attack) {
				
				// An Attack trigger leaves the target alone while the FSM is already attacking.
				if (behavior.ActiveStateName == "Attack")
					return;
				
				// A minion switches to an enemy tower even when it already has another opponent.
				if (otherLayer == structureLayer && isValid.Value && opponent.Value != otherGameObject && otherGameObject.tag == "Tower" && behavior.gameObject.tag == "Minion") {
					opponent.Value	= otherGameObject;
					behavior.Fsm.Event("OnAttackRange");
				}
				
				// Both branches end with Opponent set to this collider's object and OnAttackRange
				// raised, so for any unit the last valid collider reported here becomes the
				// target.
				if (otherLayer == unitLayer || otherLayer == structureLayer) {
					if (isValid.Value) {
						if (opponent.Value == null && behavior.gameObject.tag == "Minion")
							opponent.Value = otherGameObject;
						
						if (otherGameObject == opponent.Value) {
							behavior.Fsm.Event("OnAttackRange");
						} else {
							opponent.Value = otherGameObject;
							behavior.Fsm.Event("OnAttackRange");
						}
					}
				}
			} else if (range == tipo.View) {
				
				// A View trigger does nothing while the FSM is chasing.
				if (behavior.ActiveStateName == "Chase")
					return;
				
				if (other.GetComponent<NetAttributesController>().behavior == null) {
					return;
				}
				
				if (otherLayer == structureLayer && isValid.Value && behavior.ActiveStateName != "Attack" && opponent.Value != otherGameObject && otherGameObject.tag == "Tower" && behavior.gameObject.tag == "Minion") {
					opponent.Value = otherGameObject;
					
					if (opponent.Value != null)
						behavior.Fsm.Event("OnViewRange");
				}
				
				// Apart from the tower rule, View only fills an empty Opponent, and only for
				// minions.
				if (otherLayer == unitLayer || otherLayer == structureLayer) {
					if (isValid.Value) {
						if (opponent != null){
							if (opponent.Value == null && behavior.gameObject.tag == "Minion"){
								opponent.Value = otherGameObject;
								if (opponent.Value != null)
									behavior.Fsm.Event("OnViewRange");
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Chase and Attack triggers raise their out-of-range events when the current opponent leaves;
	/// exits from a View trigger are ignored. Opponent itself is not cleared here.
	/// </summary>
	void OnTriggerExit(Collider other) {
		if(!enabled) return;
		
		if (behavior == null) {
			return;
		}
		
		if (other.GetComponent<NetAttributesController>() != null) {
			otherGameObject = other.gameObject;
			otherLayer = otherGameObject.layer;
			
			opponent = behavior.FsmVariables.GetFsmGameObject("Opponent");
			
			if (range == tipo.Chase) {
				if (otherLayer == unitLayer || otherLayer == structureLayer) {
					if (other.GetComponent<NetAttributesController>().behavior.FsmVariables.GetFsmBool("isValid").Value) {
						if (opponent.Value != null && otherGameObject == opponent.Value) {
							behavior.Fsm.Event("OutOfChaseRange");
							tmpTimeToQuitChase = 0.0f;
						}
					}
				}
			} else if (range == tipo.Attack) {
				if (otherLayer == unitLayer || otherLayer == structureLayer) {
					if (opponent.Value != null && other.GetComponent<NetAttributesController>().behavior.FsmVariables.GetFsmBool("isValid").Value) {
						if (otherGameObject == opponent.Value) {
							behavior.Fsm.Event("OutOfAttackRange");
						}
					}
				}
			}
		}
	}
}
