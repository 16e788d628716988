/*
 * Holds one unit's health and drives its own bar, cloned from healthBarPrefab in Awake.
 * StartHealth must run before the other methods. It sets both health values, finds the bar's
 * UIProgressBar and renderers, hands this transform to the bar's HealthBar and sends AwakeHealth.
 * Every health change rewrites the bar's value as the current/max ratio.
 */
using UnityEngine;

public class HealthManager:MonoBehaviour
{
		public UIProgressBar healthBar;
		public UIButton levelLabel;

		public float MaxHealth;
		private float CurrentHealth;
		private float barValue;	
		public Transform mapX;
		public GameObject healthBarPrefab;
		public Renderer[] barRenderer;
	
		private void Awake ()
		{				
				// Replaces the prefab reference with its clone, so each manager gets its own bar.
				if (healthBarPrefab != null)
						healthBarPrefab = (GameObject)GameObject.Instantiate (healthBarPrefab);
		}
	
		public void StartHealth (float hpMax)
		{
				MaxHealth = hpMax;
				CurrentHealth = hpMax;
				// This runs only when no bar was assigned. An assigned bar keeps whatever
				// barRenderer held, and Hide/Show read that array.
				if (healthBar == null && healthBarPrefab != null) {
						ConstantRotation rotator = GetComponentInChildren<ConstantRotation> ();
						if (rotator != null) {
								mapX = rotator.transform;
								if (this.gameObject.tag == "Hero")
										mapX.localScale = new Vector3 (15, 15, 15);
						}
						healthBar = healthBarPrefab.GetComponent<UIProgressBar> ();
						barRenderer = healthBar.transform.GetComponentsInChildren<Renderer> ();
						if (healthBar.transform.Find ("LevelBG") != null)
								levelLabel = healthBar.transform.Find ("LevelBG").GetComponent <UIButton> ();
						
				}
				healthBar.GetComponent<HealthBar> ().MyParent = this.transform;
				healthBar.SendMessage ("AwakeHealth", SendMessageOptions.DontRequireReceiver);
				UpdateHealthBar ();
		}
		
		public void UpdateLevel (int level)
		{
				if (levelLabel != null) {
						levelLabel.Text = level.ToString ();					
				}
		}
	
		public void SetDamage (float damage)
		{
				CurrentHealth -= damage;
				UpdateHealthBar ();
		}
		public void SetHp (float hp)
		{
				CurrentHealth = hp;
				UpdateHealthBar ();
		}
	
		private void UpdateHealthBar ()
		{
				// For example, 30 of 120 gives 0.25. Nothing here clamps the value.
				barValue = CurrentHealth / MaxHealth;
				healthBar.Value = barValue;	
		}
		
		public void HideHealthBar ()
		{
				// Setting dead keeps HealthBar.LateUpdate from re-enabling these renderers when
				// deactiveBar changes.
				healthBar.GetComponent<HealthBar> ().dead = true;
				if (barRenderer [0].enabled)
						foreach (Renderer r in barRenderer)
								r.enabled = false;
		}
		
		public void ShowHealthBar ()
		{
				healthBar.GetComponent<HealthBar> ().dead = false;
				if (!barRenderer [0].enabled)
						foreach (Renderer r in barRenderer)
								r.enabled = true;
		}
}
