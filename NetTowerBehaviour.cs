/*
 * Runs a turret that shoots at enemies, with targeting decided only on the server. Trigger enter
 * and exit callbacks fill two queues of enemy transforms, one for minions and one for heroes.
 * Roughly every targetCheckoutInterval, FixedUpdate picks a main target, taking minions before
 * heroes, and fires a pooled projectile at most once every shootingInterval. Each server shot is
 * sent to other peers through the TowerShoot RPC, which fires a slot from the receiver's own pool.
 * AwakeCharacter fills in the enemy layer, pool, range and damage that the loop reads.
 * DestroyTower switches the tower off, swaps its static model for the animated one and moves the
 * parent to the "Morto" layer.
 */
using UnityEngine;
using System.Collections.Generic;

public class NetTowerBehaviour : uLink.MonoBehaviour {
	
	public List<Transform> minionsTargets = new List<Transform>();
	public List<Transform> heroesTargets = new List<Transform>();
	public Transform mainTarget;
	
	
	/// <summary>
	/// When set, FixedUpdate shoots this transform instead of mainTarget. It is cleared when it
	/// turns invisible or leaves the trigger.
	/// </summary>
	private Transform heroAttackerTarget;
	
	public int myLayer;
	public Transform Shooter;
	/// <summary>
	/// Projectile pool. Entry 0 acts as the template that AwakeCharacter clones, and shootIndex
	/// cycles through all of its slots.
	/// </summary>
	public List<NetAmmunition> lstAmmunition = new List<NetAmmunition>();
	public int totalAmmunition = 10;
	
	public float damage;
	
	public float targetCheckoutInterval = 0.5f;
	public float shootingInterval = 0.5f;
	private float checkoutTimer = 0.0f;
	private float shootTimer;
	private int shootIndex = 0;
	/// <summary>
	/// Passed unchanged to every Shoot call. This class never alters it.
	/// </summary>
	private int matchIndex = -2;
	
	/// <summary>
	/// Copied from the trigger sphere's radius. A main target farther than this is replaced at the
	/// next checkout.
	/// </summary>
	private float maxRange;
	
	private int enemyLayer;
	private int otherLayer;
	private int mortoLayer;
	
	private bool bActive = true;
	public GameObject radial;
	
	public GameObject towerStatic;
	public GameObject towerAnim;
	public GameObject healthBar;
	
	private AudioSource attackSound;
	private AudioSource destroyTower;
	public bool isUndestructible = false;
	private bool hasShot = false;
	
	void AwakeCharacter() {
		myLayer = gameObject.layer;
		
		if(LayerMask.LayerToName(myLayer) == ("TriggerBlue")) {
			enemyLayer = LayerMask.NameToLayer("RedSide");
		} else {
			enemyLayer = LayerMask.NameToLayer("BlueSide");
		}
		
		mortoLayer = LayerMask.NameToLayer("Morto");
		shootTimer = shootingInterval;
		
		// Stored as the negative of the parent's damage, so a parent damage of 40 is passed as -40
		// to Shoot and to the RPC.
		damage = -transform.parent.GetComponent<NetAttributesController>().damage;
		
		// The loop starts at 1, so it adds totalAmmunition - 1 clones. With the default 10 and one
		// template, the list ends with 10 entries. Entry 0 is then swapped for a fresh clone, so
		// every slot is an inactive instance and none of them is the template itself.
		if(lstAmmunition.Count > 0) {
			for(int i = 1; i < totalAmmunition; i++) {
				// Clones wait inactive and far from the play area until a shot activates them.
				GameObject tmpNew = (GameObject) Instantiate(lstAmmunition[0].gameObject, new Vector3(5000.0f, 5000.0f, 5000.0f), Quaternion.identity);
				tmpNew.active = false;
				lstAmmunition.Add(tmpNew.GetComponent<NetAmmunition>());
			}
			
			GameObject safeBullet = (GameObject) Instantiate(lstAmmunition[0].gameObject, new Vector3(5000.0f, 5000.0f, 5000.0f), Quaternion.identity);
			safeBullet.active = false;
			lstAmmunition[0] = safeBullet.GetComponent<NetAmmunition>();
		}
		
		maxRange = GetComponent<SphereCollider>().radius;
		
		attackSound = GetComponent<AudioSource>();
		
		if(attackSound != null) {
			attackSound.dopplerLevel = 1.0f;
			attackSound.minDistance = 3.0f;
			attackSound.maxDistance = 22.0f;
		}
		
		if(towerAnim != null) {
			destroyTower = towerAnim.audio;
		}
		
		if(destroyTower != null) {
			destroyTower.dopplerLevel = 1.0f;
			destroyTower.minDistance = 3.0f;
			destroyTower.maxDistance = 22.0f;
		}
	}
	
	void FixedUpdate() {
		// Only the server chooses targets. Other peers fire only when TowerShoot arrives.
		if(!uLink.Network.isServer) return;
		if(bActive) {
			if(checkoutTimer > targetCheckoutInterval) {
				checkoutTimer = 0.0f;
				
				// The target is replaced when it is gone, dead (on the "Morto" layer) or beyond
				// maxRange. Queues work first-in first-out. A transform taken from a queue is
				// removed from it, so an out-of-range target does not return unless it enters the
				// trigger again.
				if(mainTarget == null || mainTarget.gameObject.layer == mortoLayer || (mainTarget != null && (Vector3.Distance(mainTarget.position, transform.position) > maxRange))) {
					if(minionsTargets.Count > 0) {
						mainTarget = minionsTargets[0];
						minionsTargets.RemoveAt(0);
					} else if(heroesTargets.Count > 0) {
						mainTarget = heroesTargets[0];
						heroesTargets.RemoveAt(0);
					} else {
						mainTarget = null;
					}
				}
			}
			
			if(heroAttackerTarget == null) {
				// The final bare mainTarget test uses Unity's object bool, which also rejects a
				// destroyed transform.
				if(mainTarget != null && shootTimer >= shootingInterval && mainTarget) {
					// An invisible target is put back at the end of its own queue. The early
					// return skips the timer updates for this step.
					if(mainTarget.GetComponent<NetAttributesController>().isInvisible) {
						if(mainTarget.tag == "Hero") {
							heroesTargets.Add(mainTarget);
						} else {
							minionsTargets.Add(mainTarget);
						}
						
						mainTarget = null;
						return;
					}
					
					// The slot is activated before Shoot. If Shoot returns false, the slot is
					// deactivated and shootIndex stays put, so the same slot is tried on the next
					// attempt.
					lstAmmunition[shootIndex].gameObject.SetActiveRecursively(true);
					if(Shooter != null) {
						// The RPC goes out before the local Shoot, whatever that Shoot returns.
						// Receivers find the target by its network view ID.
						networkView.RPC("TowerShoot", uLink.RPCMode.Others, Shooter.position, mainTarget.uLinkNetworkView().viewID, damage);
						hasShot = lstAmmunition[shootIndex].Shoot(Shooter.position, mainTarget, damage, matchIndex);
					} else {
						networkView.RPC("TowerShoot", uLink.RPCMode.Others, transform.position, mainTarget.uLinkNetworkView().viewID, damage);
						hasShot = lstAmmunition[shootIndex].Shoot(transform.position, mainTarget, damage, matchIndex);
					}
					
					if(hasShot) {
						if(attackSound != null) {
							AudioManager.instance.Play(attackSound);
						}
						
						shootTimer = 0.0f;
						radial.SendMessage("Activate", SendMessageOptions.DontRequireReceiver);
						radial.animation.Play();
						// Round-robin over the pool: with 10 entries the index runs 0 to 9 and
						// wraps back to 0.
						shootIndex ++;
						
						if(shootIndex >= lstAmmunition.Count) {
							shootIndex = 0;
						}
					} else {
						lstAmmunition[shootIndex].gameObject.SetActiveRecursively(false);
					}
				}
			} else if(shootTimer >= shootingInterval) {
				// Same firing sequence as the main-target branch. An invisible attacker is simply
				// dropped and is not requeued.
				if(heroAttackerTarget.GetComponent<NetAttributesController>().isInvisible) {
					heroAttackerTarget = null;
					return;
				}
				
				lstAmmunition[shootIndex].gameObject.SetActiveRecursively(true);
				if(Shooter != null) {
					networkView.RPC("TowerShoot", uLink.RPCMode.Others, Shooter.position, heroAttackerTarget.uLinkNetworkView().viewID, damage);
					hasShot = lstAmmunition[shootIndex].Shoot(Shooter.position, heroAttackerTarget, damage, matchIndex);
				} else {
					networkView.RPC("TowerShoot", uLink.RPCMode.Others, transform.position, heroAttackerTarget.uLinkNetworkView().viewID, damage);
					hasShot = lstAmmunition[shootIndex].Shoot(transform.position, heroAttackerTarget, damage, matchIndex);
				}
				
				if(hasShot) {
					if(attackSound != null) {
						AudioManager.instance.Play(attackSound);
					}
					
					shootTimer = 0.0f;
					radial.SendMessage("Activate", SendMessageOptions.DontRequireReceiver);
					radial.animation.Play();
					shootIndex ++;
					
					if(shootIndex >= lstAmmunition.Count) {
						shootIndex = 0;
					}
				} else {
					lstAmmunition[shootIndex].gameObject.SetActiveRecursively(false);
				}
			}
			
			// The timer stops growing once it reaches the interval, so a shot is ready the moment
			// a valid target appears.
			if(shootTimer < shootingInterval) {
				shootTimer += Time.fixedDeltaTime;
			}
			
			checkoutTimer += Time.fixedDeltaTime;
		}
	}
	
	//Looking for new Targets
	void OnTriggerEnter(Collider col) {
		if(!enabled) return;
		otherLayer = col.gameObject.layer;
		// Only objects on the enemy layer that carry a NetAttributesController are queued.
		if(bActive && otherLayer == enemyLayer && col.GetComponent<NetAttributesController>() != null) {
			if(col.gameObject.tag == "Hero") {
				heroesTargets.Add(col.transform);
			} else {
				minionsTargets.Add(col.transform);
			}
		}
	}
	
	//Deleting out of range targets
	void OnTriggerExit(Collider col) {
		if(!enabled) return;
		if(bActive) {
			// Clears the leaving collider from every place it could be held. List.Remove drops
			// only its first occurrence.
			if(mainTarget == col.transform) {
				mainTarget = null;
			}
			
			if(heroesTargets.Contains(col.transform)) {
				heroesTargets.Remove(col.transform);
			}
			
			if(minionsTargets.Contains(col.transform)) {
				minionsTargets.Remove(col.transform);
			}
			
			if(heroAttackerTarget == col.transform) {
				heroAttackerTarget = null;
			}
		}
	}
	
	void DestroyTower () {
		// An undestructible tower ignores the call entirely.
		if (!isUndestructible) {
			//---- Sound -----
			{
				if (destroyTower != null) {
					AudioManager.instance.Play(destroyTower);
				}
			}
			
			//---- Animations -----
			{
				// Cleared first so that FixedUpdate and both trigger callbacks stop acting for
				// this tower.
				bActive = false;
				iTween.ShakePosition(Camera.main.gameObject, iTween.Hash("y", 0.5, "time", 0.5f));
				
				// The healthBar field is overwritten with the parent's health bar, and that object
				// and all of its children are deactivated.
				healthBar = transform.parent.GetComponent<NetHealthManager>().healthBar.gameObject;
				foreach (Transform child in healthBar.transform.GetComponentsInChildren<Transform>())
					child.gameObject.active = false;
				
				foreach (Renderer r in towerStatic.transform.GetComponentsInChildren<Renderer>()) {
					r.enabled = false;
				}
				
				foreach (Renderer r in towerAnim.GetComponentsInChildren<Renderer>()) {
					r.enabled = true;
				}
				
				foreach (Animation a in towerAnim.GetComponentsInChildren<Animation>()) {
					a.Play();
				}
				
				towerAnim.BroadcastMessage("Activate", SendMessageOptions.DontRequireReceiver);
			}
			
			//---- Morto -----
			{
				// Other towers treat a transform on this layer as dead and drop it as a target.
				transform.parent.gameObject.layer = mortoLayer;
			
				//Footprint
				{
					foreach(FootprintComponent fpc in transform.parent.GetComponentsInChildren<FootprintComponent>()) {
						fpc.enabled = false;
					}
				}
				//Minimap
				{
					// Requires a child named "plane_minimap" under the parent.
					transform.parent.FindChild("plane_minimap").renderer.enabled = false;
				}
			}
		} 
	}
	
	/// <summary>
	/// Hides every renderer in the animated destruction model.
	/// </summary>
	void Finish() {
		foreach (Renderer r in towerAnim.GetComponentsInChildren<Renderer>()) {
			r.enabled = false;
		}
	}
	
	[RPC]
	void TowerShoot(Vector3 origin, uLink.NetworkViewID target, float damageDealt) {
		// Runs on receivers. It fires the receiver's own current shootIndex slot, not a slot
		// chosen by the sender, and resets the local shoot timer.
		Transform actTarget = uLink.NetworkView.Find(target).transform;
		
		lstAmmunition[shootIndex].gameObject.SetActiveRecursively(true);
		hasShot = lstAmmunition[shootIndex].Shoot(origin, actTarget, damageDealt, matchIndex);
		
		if(hasShot) {
			if(attackSound != null) {
				AudioManager.instance.Play(attackSound);
			}
			
			shootTimer = 0.0f;
			radial.SendMessage("Activate", SendMessageOptions.DontRequireReceiver);
			radial.animation.Play();
			shootIndex ++;
			
			if(shootIndex >= lstAmmunition.Count) {
				shootIndex = 0;
			}
		} else {
			lstAmmunition[shootIndex].gameObject.SetActiveRecursively(false);
		}
	}
}
