/*
 * Throws a blade that flies from the hero to several enemies in turn. ActivateSkill starts the
 * cycle, and Update advances a timer. At 0.25 s SkillPass1 on the server picks enemies, sorts them
 * nearest first and sends each to other peers through the MultTargets RPC. The server launches the
 * blade at 1 s, while clients launch it from SetTargets once the last target arrives. Update then
 * moves the blade each frame, applies the effect on the server at each contact and lets NextTarget
 * pick the next enemy. Finished, FinishedSkill and a 3 s flight timeout all lead to ResetScript,
 * which applies the cooldown.
 */
using UnityEngine;
using System.Collections.Generic;

public class NetPillbugChakram : MonoBehaviour
{
	private const string ACTIVATE = "Activate";
	private const string DEACTIVATE = "Deactivate";
	private GameObject hero;
	private Animation heroAnimation;
	private Transform heroTransform;
	private NetAttributesController heroAttributesController;
	private NetSkill skill;
	private NetSkillPosition skillPosition;
	private NetSkillTargets skillTargets;
	public float[] cooldown;
	private Transform myTransform;
	private Vector3 disposePosition;
	private Renderer holdingChakram;
	private Transform chakram;
	private Renderer chakramRenderer;
	private Transform trail;
	private int hitIndex;
	/// <summary>
	/// Four hit-effect transforms, reused in turn through hitIndex so a new hit can play while
	/// earlier ones finish.
	/// </summary>
	private Transform[] chakramHit = new Transform[4];
	private bool chakramMoving = false;
	public float speed;
	private List <GameObject> targets = new List<GameObject>();
	private Transform currTarget;
	public int targetNumbers;
	/// <summary>
	/// Hits landed this throw, checked in NextTarget against totalTargets and numberOfTargets.
	/// </summary>
	private int targetsCounter;
	private bool bStarted;
	private bool didPass1 = false;
	private bool didPass2 = false;
	private bool didFinish = false;
	private bool isUsed = false;
	private int skillIndex = -1;
	private float timeToSkill = 0f;
	private float timeToPass1 = 0.25f;
	private float timeToPass2 = 1f;
	private float timeToFinish = 1.5f;
	/// <summary>
	/// Counts flight time only while the blade moves, and reaching crakramTimeout forces
	/// ResetScript.
	/// </summary>
	private float chakramTimerTimeout = 0f;
	private float crakramTimeout = 3f;
	private int totalTargets = 0;
	/// <summary>
	/// Cap on hits per throw. For example, with 3 here and 5 targets, after the third hit
	/// targetsCounter is 3, which is below 5 but not below 3, so NextTarget finishes.
	/// </summary>
	public int numberOfTargets = 3;
	/// <summary>
	/// -1 means no targets have been received yet. The first SetTargets call clears the list first.
	/// </summary>
	private int countTargets = -1;

	void StartMe() {
		
		if(bStarted) return;
		bStarted = true;
		
		disposePosition = new Vector3(0f, -5000f, 0f);
		skillTargets = this.GetComponentInChildren<NetSkillTargets>();
		skillPosition = this.GetComponentInChildren<NetSkillPosition>();
		skillPosition.audio.dopplerLevel = 1f;
		skillPosition.audio.minDistance = 3f;
		skillPosition.audio.maxDistance = 22f;

		skill = this.GetComponent<NetSkill>();
		hero = skill.hero;
		
		//graphics
		heroAnimation = hero.GetComponentInChildren<Animation>();
		heroTransform = hero.transform;
		heroAttributesController = hero.GetComponent<NetAttributesController>();
		
		//this transform
		myTransform = this.transform;
		holdingChakram = heroTransform.FindChild("Graphics/PillbugPelvis/PillbugSpine1/PillbugSpine2/PillbugSpine3/PillbugRibcage/PillbugRCollarbone/PillbugRUpperarm/PillbugRForearm/PillbugRPalm/pill_rang").renderer;
		chakram = myTransform.FindChild("pill_rang_pivot");
		trail = myTransform.FindChild("pill_rang_pivot/trail");
		chakramHit[0] = myTransform.FindChild("pill_rang_pivot/chakram_hit1");
		chakramHit[1] = myTransform.FindChild("pill_rang_pivot/chakram_hit2");
		chakramHit[2] = myTransform.FindChild("pill_rang_pivot/chakram_hit3");
		chakramHit[3] = myTransform.FindChild("pill_rang_pivot/chakram_hit4");
		chakramMoving = false;
		trail.gameObject.active = false;
		chakramRenderer = myTransform.FindChild("pill_rang_pivot/pill_rangAnimation/pill_Rang").renderer;
		chakramRenderer.enabled = false;
		chakram.position = disposePosition;
		targets.Clear();
		hitIndex = 0;
	}

	public void ActivateSkill(int indexSkill)
	{
		
		if(isUsed) return;
		if (indexSkill != skill.indexSkill)
			return;
		
		if(heroAttributesController.isPlayer){
			hero.GetComponent<NetSkillController>().skillState[indexSkill] = NetSkillController.state.Using;
		}

		isUsed = true;
		
		didPass1 = false;
		didPass2 = false;
		didFinish = false;
		timeToSkill = 0f;
		totalTargets = 0;
		// Resetting to -1 makes the first SetTargets call of this cycle clear the list.
		countTargets = -1;
		targets.Clear();
		chakramTimerTimeout = 0f;
		chakramMoving = false;
		
		if(uLink.Network.isServer){
			hero.rigidbody.isKinematic = true;
		}
		
		skillIndex = indexSkill;

		skillTargets.SetCanUseSkill(true);
		skillPosition.SetPositions();
		
		heroAnimation.Play("chakram");
		// Detached hit effects stay where they are placed in the world while the blade pivot
		// moves. FinishedSkill and ResetScript reparent them.
		for(int a = 0; a<chakramHit.Length; a++){
			chakramHit[a].parent = null;
		}
	}

	/// <summary>
	/// Client side of the MultTargets RPC, one call per target. Once countTargets reaches
	/// numTargets-1, the throw starts.
	/// </summary>
	public void SetTargets(GameObject myTarget, int numTargets){
		// For example, with numTargets 3 the calls raise countTargets to 0, 1 and 2, and the third
		// call launches the blade in the order the server sent.
		countTargets ++;
		if(countTargets == 0){
			targets.Clear();
		}
		targets.Add(myTarget);
		totalTargets = numTargets;
		if(countTargets == numTargets-1){
			SkillPass2();
		}
	}

	public void SkillPass1(){
		didPass1 = true;
		holdingChakram.enabled = true;
		if(uLink.Network.isServer){
			// Falls back to the enemies from NetSkillTargets, and then to skill.opponent alone, so
			// the throw has at least one target.
			if(targets == null || targets.Count == 0){
				targets = skillTargets.GetEnemyTargets(skill.hero.layer);
			}
			if(targets == null || targets.Count == 0){
				targets.Add(skill.opponent);
			}
			uLink.NetworkViewID[] viewID = new uLink.NetworkViewID[targets.Count];
			// Sorts nearest first so the blade visits the closest enemy first.
			if(targets.Count > 1){
				GameObject[] tempT = BubbleSort(targets.ToArray());
				targets.Clear();
				for(int a = 0; a < tempT.Length; a ++){
					targets.Add(tempT[a]);
				}
			}
			// One RPC per target, each carrying the full count so clients can tell when their list
			// is complete.
			for(int a = 0; a < targets.Count; a ++){
				viewID[a] = targets[a].uLinkNetworkView().viewID;
				skill.transform.parent.GetComponent<uLinkNetworkView>().RPC("MultTargets", uLink.RPCMode.Others, viewID[a], targets.Count);
			}
			totalTargets = targets.Count;
		}
	}

	/// <summary>
	/// Sorts in place by distance to the hero, ascending. Each outer pass moves the farthest of
	/// entries 0..i into slot i. For example, distances 5, 2, 8: the i=2 pass swaps nothing, and
	/// the i=1 pass swaps 2 before 5, giving 2, 5, 8.
	/// </summary>
	GameObject[] BubbleSort(GameObject[] vetor){
		for(int i=vetor.Length-1;i>0;i--){
			for(int j=0;j<i;j++){
				if(Vector3.Distance(vetor[i].transform.position, skill.hero.transform.position) < Vector3.Distance(vetor[j].transform.position, skill.hero.transform.position)){
					GameObject temp = vetor[i];
					vetor[i] = vetor[j];
					vetor[j] = temp;
				}
			}
		}
		return vetor;
	}

	void SkillPass2(){
		didPass2 = true;
		if(skill.sounds[0] != null){
			AudioManager.instance.Play(heroAttributesController.soundEffect, skill.sounds[0], false);
		}
		if(skill.sounds[1] != null){
			AudioManager.instance.Play(skillPosition.audio, skill.sounds[1], true);
		}
		holdingChakram.enabled = false;
		// The blade leaves the hero and starts at the hero's position, aimed at the first target
		// taken from the list.
		chakram.parent = null;
		chakram.position = heroTransform.position;
		if(targets.Count > 0){
			if(targets[0] != null){
				currTarget = targets[0].transform;
				targets.RemoveAt(0);
				chakram.LookAt(currTarget);
				chakramMoving = true;
				chakramRenderer.enabled = true;
				trail.gameObject.active = true;
			}
		}else{
			FinishedSkill();
		}
	}

	/// <summary>
	/// Sets didFinish and releases the hero. If the blade is still flying, the reset waits until
	/// FinishedSkill or the timeout.
	/// </summary>
	void Finished(){
		didFinish = true;
		if(uLink.Network.isServer){
			hero.rigidbody.isKinematic = false;
		}
		skill.exitSkillState = true;
		if(!chakramMoving) ResetScript();
	}

	public void Update () {
		if(isUsed){
			// Until SkillPass1, the server keeps refreshing an empty target list each frame.
			if(!didPass1 && uLink.Network.isServer){
				if(targets == null || targets.Count == 0){
					targets = skillTargets.GetEnemyTargets(skill.hero.layer);
				}
			}
			timeToSkill += Time.deltaTime;
			if(timeToSkill > timeToPass1 && !didPass1){
				SkillPass1();
			}
			// Only the server launches on the timer, and clients launch from SetTargets.
			if(timeToSkill > timeToPass2 && !didPass2 && uLink.Network.isServer){
				SkillPass2();
			}
			
			// Finished runs after 1.5 s whatever the blade is doing; a blade still in flight goes
			// on, and the script resets when it lands.
			if(timeToSkill > timeToFinish && !didFinish){
				Finished();
			}
		}

		// With the game paused, both the flight and its timeout freeze.
		if(Time.timeScale > 0f){
			if(chakramMoving){
				chakramTimerTimeout += Time.deltaTime;
				if(chakramTimerTimeout >= crakramTimeout){
					chakramMoving = false;
					ResetScript();
				}else{
					// A hit counts within two frames of travel so a fast blade does not overshoot.
					// For example, at speed 20 and 0.02 s per frame the blade hits within 0.8
					// units.
					if(Vector3.Distance(chakram.position, currTarget.position) <= speed*Time.smoothDeltaTime*2f){
						if(skill.sounds[2] != null){
							AudioManager.instance.Play(currTarget.GetComponent<NetAttributesController>().soundEffect, skill.sounds[2], false);
						}
						if(uLink.Network.isServer){
							skill.ApplyEffectCurrentAgent(currTarget.gameObject);
						}
						// The hit effect is placed at the blade's x and z, 0.3 above the ground.
						chakramHit[hitIndex].position = new Vector3(chakram.position.x, 0.3f, chakram.position.z);
						chakramHit[hitIndex].SendMessage(ACTIVATE, SendMessageOptions.DontRequireReceiver);
						NextTarget();
					}else{
						chakram.LookAt(currTarget.position); 
						chakram.Translate(chakram.forward * (speed*Time.smoothDeltaTime), Space.World);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Advances the hit count and wraps hitIndex back to 0 after the fourth effect. It then takes
	/// the next listed target, or stops the blade when totalTargets, the list or numberOfTargets
	/// runs out.
	/// </summary>
	void NextTarget(){
		targetsCounter ++;
		hitIndex++;
		if(hitIndex >= chakramHit.Length) hitIndex = 0;
		if(targetsCounter >= totalTargets){
			chakramMoving = false;
			FinishedSkill();
		}else{
			if(targets.Count > 0 && targetsCounter < numberOfTargets){
				currTarget = targets[0].transform;
				targets.RemoveAt(0);
			}else{
				chakramMoving = false;
				FinishedSkill();
			}
		}
	}

	/// <summary>
	/// Stops the blade visuals and clears the list. Before 1.5 s it goes through Finished, where
	/// chakramMoving is already false, so both branches end in ResetScript.
	/// </summary>
	public void FinishedSkill(){
		for(int a = 0; a<chakramHit.Length; a++){
			chakramHit[a].parent = myTransform;
		}
		hitIndex = 0;
		targetsCounter = 0;
		chakramRenderer.enabled = false;
		targets.Clear();
		if(skill.sounds[1] != null){
			AudioManager.instance.FadeOutSource(skillPosition.audio);
		}
		if(!didFinish) Finished();
		else ResetScript();
	}

	/// <summary>
	/// Restores the blade, trail, effects and hero hand, then applies the cooldown here at the end
	/// of the throw rather than at activation. When no cycle is active it reports FailSKill
	/// instead.
	/// </summary>
	void ResetScript(){
		if(isUsed){
			for(int a = 0; a<chakramHit.Length; a++){
				chakramHit[a].parent = myTransform;
			}
			hitIndex = 0;
			targetsCounter = 0;
			targets.Clear();
			chakramMoving = false;
			chakramTimerTimeout = 0f;
			chakramRenderer.enabled = false;
			trail.gameObject.active = false;
			holdingChakram.enabled = false;
			chakram.parent = myTransform;
			chakram.localPosition = Vector3.zero;
			myTransform.position = disposePosition;
			if(skill.sounds[1] != null){
				AudioManager.instance.Stop(skillPosition.audio, true);
			}
			heroAttributesController.SetCooldown(skillIndex, cooldown[skill.indexLevel]);

			skill.ResetScriptz();

			isUsed = false;
		}else{
			skill.FailSKill();
		}
	}
}
