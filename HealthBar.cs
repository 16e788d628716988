/*
 * Places a health bar, seen through the GUI camera, over a world object (MyParent), and hides or
 * shows the bar's renderers. HealthManager sets MyParent and then sends AwakeHealth. Until that
 * call, LateUpdate returns at once. Each LateUpdate converts the parent's position plus offSetY to
 * a screen point with the main camera, then back into the world with the GUI camera. The static
 * deactiveBar hides or shows every bar whose dead flag is false.
 */
using System;
using UnityEngine;

public class HealthBar: MonoBehaviour
{
		Camera cam;
		Camera GUICam;
		private Transform myParent;
		public Material redMaterial;
		private bool look;
		public float offSetY = 1;
		Vector3 screenpos;
		/// <summary>
		/// Added to the local position after projection, pushing the bar 200 units along local z.
		/// </summary>
		Vector3 ZAdjustment = new Vector3( 0, 0, 200 );
		private Renderer[] renderers;
	
		public Transform MyParent {
				get { return myParent; }
				set { myParent = value; }
		}
		
		public static bool deactiveBar = false;
		
		private bool bAwaked = false;
		public bool dead = false;
		

		/// <summary>
		/// MyParent must already be set, because it is read below. The scene also needs an object
		/// named "GUICamera".
		/// </summary>
		private void AwakeHealth ()
		{
				bAwaked = true;
				if (Screen.width <= 600) {
						this.transform.localScale = Vector3.one;
						this.transform.localScale *= 0.8f;
				}
					
				this.gameObject.layer = LayerMask.NameToLayer ("GUI");
				// The first Transform found is this object's own, and enumerating it yields only
				// its direct children.
				foreach (Transform child in this.gameObject.GetComponentInChildren<Transform>())
						child.gameObject.layer = LayerMask.NameToLayer ("TransparentFX");
				cam = Camera.main;
                GUICam = GameObject.Find("GUICamera").GetComponent<Camera>();
                this.transform.eulerAngles = GUICam.transform.eulerAngles; 
				if (LayerMask.LayerToName (this.myParent.gameObject.layer).Contains ("Red") || this.myParent.name == "MinionRed")
						this.gameObject.renderer.material = redMaterial;
				look = true;
				renderers = GetComponentsInChildren<Renderer>(); 
		}

		void LateUpdate ()
		{
				if (!bAwaked)
						return;
			
				if (!dead) {
						if (HealthBar.deactiveBar) {
								if (renderers [0].enabled)
										foreach(Renderer r in renderers)
												r.enabled = false;
						} else {
								if (!renderers [0].enabled)
										foreach(Renderer r in renderers)
												r.enabled = true;
						}
				}
				if (this.look) {						
						this.screenpos = cam.WorldToScreenPoint (new Vector3 (this.myParent.position.x, this.myParent.position.y + offSetY, this.myParent.position.z));				
						this.transform.position = GUICam.ScreenToWorldPoint (screenpos);
                        this.transform.localPosition += ZAdjustment;
                        this.transform.rotation = GUICam.transform.rotation; 
				}
		}	
}
