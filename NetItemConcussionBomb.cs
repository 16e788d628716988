/*
 * Detonates a knockback blast. ActivateSkill places the area and schedules SkillPass1 after 0.25 s
 * and SkillPass2 after timeToFinish + 0.25 s. SkillPass1 plays the second skill sound, emits the
 * particles and shakes the main camera. On the server, it also applies the skill effect to each
 * enemy target and tweens that enemy outward toward the blast edge, stopping short at any collider
 * on collisionDetectionLayer. SkillPass2 moves the object away, and 0.15 s later ResetScript frees
 * it for the next use.
 */
using UnityEngine;
using System;

public class NetItemConcussionBomb : MonoBehaviour {
	
	const string PLAY = "Play";
	const string ACTIVATE = "Activate";
	const string DEACTIVATE = "Deactivate";
	const string SKILL_PASS_1 = "SkillPass1";
	const string SKILL_PASS_2 = "SkillPass2";
	const string ON_UPDATE = "onupdate";
	const string ON_UPDATE_PARAMS = "onupdateparams";
	const string ON_COMPLETE = "oncomplete";
	const string UPDATE_VALUE = "UpdateValue";
	const string COMPLETE_TWEEN = "CompleteTween";
	const string TIME = "time";
	const string POSITION = "position";
	const string DELAY = "delay";
	const string EASE_TYPE = "easeType";	
	const string FROM = "from";
	const string TO = "to";
	
	bool isUsed;
	
	int skillIndex = -1;
	
	NetSkill skill;
	NetSkillPosition skillPosition;
	NetSkillTargets skillTargets;
	
	/// <summary>
	/// Layers the push raycast stops at; a hit caps the push at the hit point.
	/// </summary>
	public LayerMask collisionDetectionLayer;
	
	public Color FXColor;

	int fxIndex;

	Vector3 destinationPos = new Vector3();
	Vector3 destinationDir = new Vector3();

	Vector3 disposePosition;
	Vector3 skillArea;

	public iTween.EaseType easeType;
	public float explosionImpulseTime = 0.8f;
	public float timeToFinish;
	
	Transform myTransform;
	int enemyLayer;
	int allyLayer;
	
	float moveAmount;
	float radius;
	
	public ParticleEmitter[] particles;
	
	RaycastHit hit;

	void StartMe () {

		skillTargets = GetComponentInChildren<NetSkillTargets>();
		skillPosition = GetComponentInChildren<NetSkillPosition>();
		skill = GetComponent<NetSkill>();
		// World-space blast radius, taken from the x scale only: a scale of 4 with a collider
		// radius of 0.5 gives 2.
		radius = skillPosition.transform.localScale.x * skillPosition.GetComponent<SphereCollider>().radius;
		skillArea = skillPosition.transform.localScale;
		allyLayer =  skill.hero.layer;
		if (allyLayer == LayerMask.NameToLayer("BlueSide")) {
			enemyLayer = LayerMask.NameToLayer("RedSide");
		}
		
		myTransform = transform;
		
		disposePosition = new Vector3(0,-5000,0);
		particles = GetComponentsInChildren<ParticleEmitter>();
	}
		
	public void ActivateSkill (int indexSkill) {
			
		if (isUsed) {
			return;
		}
		skillIndex = indexSkill;
		isUsed = true;
		skillTargets.SetCanUseSkill(true);
		skillPosition.SetPositions();

		Invoke(SKILL_PASS_1, 0.25f);
		
		Invoke(SKILL_PASS_2, timeToFinish + 0.25f);
		
		skill.exitSkillState = true;
		
		if (skill.heroAttributes.isPlayer) {
			
			skill.heroAttributes.skillController.ConfirmItemActivation(skill.indexSkill);
			skill.heroAttributes.SetCooldownItem(skill.indexSkill, timeToFinish + 0.45f);	
		}
	}
	
	public void SkillPass1 () {
		
		if (isUsed) {
			// Uses sounds[1], so the skill needs at least two sounds.
			AudioManager.instance.Play(skill.sounds[1]);
			foreach (ParticleEmitter part in particles) {
				part.Emit();
			}
			ShakePosition();
			if (uLink.Network.isServer) {
				foreach(GameObject enemy in skillTargets.GetEnemyTargets(allyLayer)) {
					skill.ApplyEffectCurrentAgent(enemy);
					// Makes the enemy's rigidbody non-kinematic before the tween moves it.
					enemy.rigidbody.isKinematic = false;
					destinationDir = Vector3.Normalize(enemy.transform.position - myTransform.position);
					// The push distance is 90% of the gap to the rim: radius 2 and an enemy 1 away
					// gives (2 - 1) * 0.9 = 0.9 outward.
					moveAmount = (radius - Vector3.Distance(myTransform.position, enemy.transform.position)) * 0.9f;
					destinationPos = enemy.transform.position + destinationDir * moveAmount;
					// Only the raycast length is made positive; destinationPos was already
					// computed with the signed amount.
					if (moveAmount < 0) {
						moveAmount *= -1f;	
					}
					
					if (Physics.Raycast(enemy.transform.position, destinationDir, out hit, moveAmount, collisionDetectionLayer)) {
						destinationPos = hit.point;
					}
					
					iTween.MoveTo (enemy,
						iTween.Hash(		
						POSITION, destinationPos, 
						TIME, explosionImpulseTime,
						EASE_TYPE, easeType));
				}
			}
		}
	}
	
	
	void SkillPass2 () {
		
		myTransform.position =  new Vector3(5000, 0, 0);
		skill.exitSkillState = true;
		// ResetScript runs by name after 0.15 s, and its isUsed check makes any later call do
		// nothing.
		Invoke("ResetScript", 0.15f);
	}
	
	void ShakePosition () {
        iTween.ShakePosition (Camera.main.gameObject, iTween.Hash ("x", 0.6f, "y", 0.6f, TIME, 0.5f));
	}
	
	void ResetScript () {
		
		// Only the first call after an activation resets the skill.
		if (isUsed) {
			skillPosition.updatePosition = false;
			myTransform.position = new Vector3(5000, 0, 0);
			isUsed = false;
			skill.ResetScriptz();
		}
	}
}
