/*
 * Receives animation events that carry a skill slot number and forwards each one as a
 * BroadcastMessage to that slot's skill object, using a method name set per slot in parallel
 * arrays. The slot number selects both the skill and the name, so OnActivate(1) broadcasts
 * functionToActivate[1] to skillController.skill[1]. Every array must therefore have an entry for
 * each slot that raises events. HitSound and Attack play attackSound1 when one is set.
 */
using UnityEngine;

public class NetAnimationSkillEvent : MonoBehaviour {
	
	// nomes das funcoes de cada skill
	public string[] functionToActivate;
	public string[] functionToDeactivate;
	public string[] fxEvent1;
	public string[] fxEvent2;
	public string[] fxEvent3;
	public string[] soundFX;
	
	// sons
	public AudioSource attackSound1;
	public AudioSource attackSound2;
	
	NetSkillController skillController;
	NetAttributesController attributesController;
	
	void Start () {
		// Both controllers are read from the parent, so this component must sit on a child of the
		// hero.
		skillController = transform.parent.GetComponent<NetSkillController>();	
		attributesController = transform.parent.GetComponent<NetAttributesController>();	
	}
	
	void OnActivate (int i) {
		skillController.skill[i].BroadcastMessage(functionToActivate[i], SendMessageOptions.DontRequireReceiver);		
	}
	
	void OnDeactivate (int i) {
		skillController.skill[i].BroadcastMessage(functionToDeactivate[i], SendMessageOptions.DontRequireReceiver);		
	}
	
	void OnFXEvent1 (int i) {
		skillController.skill[i].BroadcastMessage(fxEvent1[i], SendMessageOptions.DontRequireReceiver);		
	}
	
	void OnFXEvent2 (int i) {
		skillController.skill[i].BroadcastMessage(fxEvent2[i], SendMessageOptions.DontRequireReceiver);		
	}
	
	void OnFXEvent3 (int i) {
		skillController.skill[i].BroadcastMessage(fxEvent3[i], SendMessageOptions.DontRequireReceiver);		
	}
	
	void OnSoundFX (int i) {
		skillController.skill[i].BroadcastMessage(soundFX[i], SendMessageOptions.DontRequireReceiver);		
	}
	
	// hit
	void HitSound () {
		if (attackSound1 != null) {
			AudioManager.instance.Play(attackSound1);
		}
	}
	
	void Attack() {
		if (attackSound1 != null) {
			AudioManager.instance.Play(attackSound1);
		}
	}
	
	void Attack2() {
	
	}
	
	// ranged
	void RangedAttack() {
	
	}
	
	void RangedAttack2() {
	
	}
}
