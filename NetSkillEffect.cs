/*
 * Applies a skill's configured effects (stat buffs, an instant health change with an optional
 * stun, or health over time) to game agents through each agent's NetAttributesController. Start
 * finds the owning NetSkill two levels up the transform hierarchy and gives this effect a unique
 * effectID from a static counter; the attributes controller uses that ID to track, end or remove
 * the effect per agent. Each team-wide method picks blueTeam or redTeam from the skill by
 * comparing the caster's layer with the target type, stores it in the shared team field, and runs
 * the per-agent method on each member. Each per-agent method filters by caster, tag and side
 * layer, then reads the per-level arrays at skill.indexLevel. InEffectRange, OutOfEffectRange and
 * RemoveBuff let range-driven callers start or end the effect on a single agent.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class NetSkillEffect : MonoBehaviour {
	private const string TAG_HERO = "Hero";
	/// <summary>
	/// Set in Start; every apply method reads hero, indexLevel, heroAttributes and the team lists
	/// from it, so none of them can run before Start.
	/// </summary>
	private NetSkill skill;

	public bool affectHeroes = true;
	public bool affectMinions = true;
	public bool affectStructures;
	public typeTarget targetType;

	public bool ignoreCaster;
	public NetAttributesController.BuffType buffType;
	public NetAttributesController.EffectManagement effectManagement;

	public bool StunTarget;
	/// <summary>
	/// This and the following arrays hold one value per skill level and are read at
	/// skill.indexLevel; the defaults have 8 entries, and applicationTimes defaults to one
	/// application per level.
	/// </summary>
	public float[] stunDuration;
	public float[] effectHealthValue;
	public float[] effectHealthValueIncreasePerApplication = new float[8];
	public float[] effectBuffValue;
	public float[] effectDuration = new float[8];
	public int[] applicationTimes = { 1,1,1,1,1,1,1,1 };
	public float[] applicationIntervals = new float[8];
	/// <summary>
	/// Chooses the path: when true the instant health and stun methods return at once and the
	/// health-over-time methods run; when false the reverse.
	/// </summary>
	public bool isHealthOverTime;
	public bool applyBeforeFirstInterval = true;
	public bool ignoreArmor = true;
	public bool ignoreInvincibility;
	public bool isStackable = true;

	
	[HideInInspector]
	public int  effectID;
	public enum typeTarget {
		CasterOnly,
		AllyTeam,
		EnemyTeam
	}
	int redSideLayer;
	int blueSideLayer;
	int layer;
	
	/// <summary>
	/// Shared by the three team-wide methods, which each overwrite it before iterating; it stays
	/// null until one of them assigns it.
	/// </summary>
	List<GameObject> team;
	
	NetAttributesController agentAttributes;

	/// <summary>
	/// Shared by every instance, so the first three effects to run Start get IDs 0, 1 and 2.
	/// </summary>
	public  static int global_effect_index = 0;

	// Use this for initialization
	void Start () {
		skill = transform.parent.parent.GetComponent<NetSkill>();
		blueSideLayer = LayerMask.NameToLayer("BlueSide");
		redSideLayer = LayerMask.NameToLayer("RedSide");

		effectID = global_effect_index;
		global_effect_index++;
	}

	// aplica o efeito de buff  no agente
	public void ApplyEffectBuffAgent(GameObject agent) {
		
		// Also guards direct calls, such as those from InEffectRange.
		if(buffType == NetAttributesController.BuffType.None)
			return; //se o bufftype é none aborta a funçao por que nao aplica buff
		
		if(ignoreCaster && agent == skill.hero)
		{
			return;
		}
		
		if(targetType == typeTarget.CasterOnly && agent != skill.hero)
		{
			return;
		}
		
		// Agents whose tag is none of Hero, Minion, Tower or Nexus pass all of these tag filters.
		if(!affectHeroes && agent.tag == TAG_HERO) //se affectHeroes for false e o agente for um heroi aborta
		{
			return;
		}
		if(!affectMinions && agent.tag == "Minion") //se affectMinions for false e o agente for um minion aborta
		{
			return;
		}
		
		if(!affectStructures)
		{
			if(agent.tag == "Tower")
			{
				return;
			}
			if(agent.tag == "Nexus")
			{
				return;
			}
		}
		
		//verifica se o layer do agente é o mesmo do target
		int targetLayer = 0;
		
		if(targetType == typeTarget.AllyTeam || targetType == typeTarget.CasterOnly)
		{
			targetLayer = skill.hero.layer;
		}
		else
		{
			if(skill.hero.layer == blueSideLayer)
			{
				targetLayer = redSideLayer;
			}
			else
			{
				targetLayer = blueSideLayer;
			}
		}
		
		agentAttributes=agent.GetComponent<NetAttributesController>();
		// Agents on any other layer receive nothing.
		if(agent.layer == targetLayer)
		{
			// Only the buff value and duration arrays are length-checked here; applicationTimes
			// and applicationIntervals are read at the same level index.
			if(effectBuffValue.Length > skill.indexLevel && effectDuration.Length > skill.indexLevel)
			{
				agentAttributes.SetBuff(effectID,skill.heroAttributes.matchIndex,gameObject,buffType,effectBuffValue[skill.indexLevel], effectManagement, effectDuration[skill.indexLevel], applicationTimes[skill.indexLevel], applicationIntervals[skill.indexLevel], applyBeforeFirstInterval, isStackable);
			}
		}		
	}
	
	public void ApplyEffectBuff() {
		// On clients nothing is applied here; only the server runs the buff logic.
		if(!uLink.Network.isServer)
			return; //se não for do servidor ou nao esteja online, aborta a funçao
		
		if(targetType == typeTarget.CasterOnly)
		{
			ApplyEffectBuffAgent(skill.hero);
			return;
		}
		if(targetType == typeTarget.AllyTeam)
		{
			if(skill.hero.layer == blueSideLayer)
			{
				team=skill.blueTeam;
			}
			else
			{
				team=skill.redTeam;
			}
		}
		else if(targetType == typeTarget.EnemyTeam)
		{
			if(skill.hero.layer == blueSideLayer)
			{
				team = skill.redTeam;
			}
			else
			{
				team = skill.blueTeam;
			}
		}

		if( team != null)
		{
			foreach(GameObject agent in team)
			{
				ApplyEffectBuffAgent(agent);
			}
		}		
	}

	public	void ApplyEffectCurrentAgent (GameObject agent) {
		if(!uLink.Network.isServer)
			return; //se não for do servidor ou nao esteja online, aborta a funçao

		if(isHealthOverTime)
			return;

		if(ignoreCaster && agent == skill.hero)
		{
			return;
		}
		
		if(targetType == typeTarget.CasterOnly && agent != skill.hero)
		{
			return;
		}
		
		if(!affectHeroes && agent.tag == TAG_HERO) //se affectHeroes for false e o agente for um heroi aborta
		{
			return;
		}
		if(!affectMinions && agent.tag == "Minion") //se affectMinions for false e o agente for um minion aborta
		{
			return;
		}
		
		if(!affectStructures)
		{
			if(agent.tag == "Tower")
			{
				return;
			}
			if(agent.tag == "Nexus")
			{
				return;
			}
		}

		//verifica se o layer do agente é o mesmo do target
		 layer = 0;		
		
		if(targetType == typeTarget.AllyTeam || targetType == typeTarget.CasterOnly)
		{
			layer = skill.hero.layer;
		}
		else
		{
			if(skill.hero.layer == blueSideLayer)
			{
				layer = redSideLayer;
			}
			else
			{
				layer = blueSideLayer;
			}
		}
	
		agentAttributes=agent.GetComponent<NetAttributesController>();
		
		if(agent.layer == layer)
		{
			// A zero value at this level skips the health change. Convert.ToInt32 rounds to the
			// nearest integer with ties to even, so -12.6 becomes -13 and 2.5 becomes 2.
			if(effectHealthValue.Length > skill.indexLevel && effectHealthValue[skill.indexLevel] != 0)
			{
				agent.GetComponent<NetAttributesController>().SetCurrentHealth(Convert.ToInt32(effectHealthValue[skill.indexLevel]),skill.heroAttributes.matchIndex, ignoreArmor, ignoreInvincibility);
			}
			
			// The stun is reached only after the agent passes the same filters and layer check as
			// the health change.
			if(StunTarget)
			{
				if(stunDuration.Length > skill.indexLevel)
				{
					StunEffect(agent.GetComponent<NetAttributesController>());
				}				
			}
		}
	}
	
	public void ApplyEffectCurrent () {
		if(!uLink.Network.isServer)
			return; //se não for do servidor ou nao esteja online, aborta a funçao
		
		if(isHealthOverTime)
			return;

		if(targetType == typeTarget.CasterOnly)
		{
			ApplyEffectCurrentAgent (skill.hero);
			return;
		}
		
		if(targetType == typeTarget.AllyTeam)
		{
			if(skill.hero.layer == blueSideLayer)
			{
				team=skill.blueTeam;
			}
			else
			{
				team=skill.redTeam;
			}
		}
		else if(targetType == typeTarget.EnemyTeam)
		{
			if(skill.hero.layer == blueSideLayer)
			{
				team = skill.redTeam;
			}
			else
			{
				team = skill.blueTeam;
			}
		}

		if(team != null )
		{
			// An empty list does nothing, whether or not this check is present.
			if(team.Count > 0)
			{
				foreach(GameObject agent in team)
				{
					ApplyEffectCurrentAgent (agent);
				}
			}
		}
	}



	private void StunEffect(NetAttributesController agent){
		if(uLink.Network.isServer)
		{
			// Agents on the "Morto" layer and invincible agents are never stunned.
			if(agent.gameObject.layer != LayerMask.NameToLayer("Morto") && !agent.isInvincible)
			{
				// Agents in any of these FSM states are left alone.
				if(agent.behavior.ActiveStateName == "Waiting Respawn" || agent.behavior.ActiveStateName == "Dead" || agent.behavior.ActiveStateName == "Zero HP" || agent.behavior.ActiveStateName == "Spawn" || agent.behavior.ActiveStateName == "Check Idle" || agent.behavior.ActiveStateName == "start")
				{
					return;
				} 
				if(agent.isInvisible)
				{
					return;
				}
				// An agent in the middle of a skill gets ResetScript sent to the skill at the
				// FSM's indexSkill before the stun starts.
				if(agent.behavior.ActiveStateName == "Skill")
				{
					agent.GetComponent<NetSkillController>().skill[agent.behavior.Fsm.GetFsmInt("indexSkill").Value].SendMessage ("ResetScript");
				}
				
				// The duration is written to the FSM variable before the ToStun event is fired, so
				// the stun state can read it.
				agent.behavior.Fsm.GetFsmFloat("stunTime").Value=stunDuration[skill.indexLevel];
				agent.behavior.Fsm.Event ("ToStun");
			}
		}
	}
	
	// aplica o efeito de vida ao longo do tempo no agente
	public void ApplyHealthOverTimeAgent(GameObject agent) {
		// Also guards direct calls such as InEffectRange.
		if(!isHealthOverTime)
			return;
		
		if(ignoreCaster && agent == skill.hero)
		{
			return;
		}
		
		if(targetType == typeTarget.CasterOnly && agent != skill.hero)
		{
			return;
		}
		
		if(!affectHeroes && agent.tag == TAG_HERO) //se affectHeroes for false e o agente for um heroi aborta
		{
			return;
		}
		
		if(!affectMinions && agent.tag == "Minion") //se affectMinions for false e o agente for um minion aborta
		{
			return;
		}
		
		if(!affectStructures)
		{
			if(agent.tag == "Tower")
			{
				return;
			}
			if(agent.tag == "Nexus")
			{
				return;
			}
		}
		
		//verifica se o layer do agente é o mesmo do target
		int targetLayer=0;
		
		
		if(targetType == typeTarget.AllyTeam || targetType == typeTarget.CasterOnly)
		{
			targetLayer = skill.hero.layer;
		}
		else
		{
			if(skill.hero.layer == blueSideLayer)
			{
				targetLayer = redSideLayer;
			}
			else
			{
				targetLayer = blueSideLayer;
			}
		}
		
		agentAttributes=agent.GetComponent<NetAttributesController>();
		if(agent.layer == targetLayer)
		{
			// Only effectHealthValue is length-checked; the increase, times, intervals and
			// duration arrays are read at the same index.
			if(effectHealthValue.Length > skill.indexLevel)
			{
				agentAttributes.SetHealthOverTime(effectID,skill.heroAttributes.matchIndex,gameObject, effectManagement, effectHealthValue[skill.indexLevel], effectHealthValueIncreasePerApplication[skill.indexLevel], applicationTimes[skill.indexLevel], applicationIntervals[skill.indexLevel], effectDuration[skill.indexLevel], ignoreArmor, ignoreInvincibility, applyBeforeFirstInterval, isStackable);
			}
		}		
	}
	
	public void ApplyHealthOverTime() {
		if(!isHealthOverTime)
			return;
		
		if(targetType == typeTarget.CasterOnly)
		{
			ApplyHealthOverTimeAgent(skill.hero);
			return;
		}
		if(targetType == typeTarget.AllyTeam)
		{
			if(skill.hero.layer == blueSideLayer)
			{
				team=skill.blueTeam;
			}
			else
			{
				team=skill.redTeam;
			}
		}
		else if(targetType == typeTarget.EnemyTeam)
		{
			if(skill.hero.layer == blueSideLayer)
			{
				team = skill.redTeam;
			}
			else
			{
				team = skill.blueTeam;
			}
		}

		if(team != null)
		{
			foreach(GameObject agent in team)
			{
				ApplyHealthOverTimeAgent(agent);
			}
		}		
	}

	/// <summary>
	/// Forwards effectID so the controller ends this effect on the agent.
	/// </summary>
	public void OutOfEffectRange(GameObject agent) {
		agent.GetComponent<NetAttributesController>().OutOfEffectRange(effectID);
	}

	/// <summary>
	/// Applies both the buff and the health over time, where enabled; instant health and stun are
	/// not applied from here.
	/// </summary>
	public void InEffectRange(GameObject agent) {
		if(buffType != NetAttributesController.BuffType.None)
		{
			ApplyEffectBuffAgent(agent);
		}

		if(isHealthOverTime)
		{
			ApplyHealthOverTimeAgent(agent);
		}
	}

	/// <summary>
	/// Removes this effect's buff from the agent by effectID.
	/// </summary>
	public void RemoveBuff(GameObject agent) {
		agent.GetComponent<NetAttributesController>().RemoveBuff(effectID);
	}

}
