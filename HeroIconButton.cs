/*
 * Passes a click on this child to the parent's HeroIcon.OnClick.
 */
using UnityEngine;

public class HeroIconButton : MonoBehaviour
{
	
		HeroIcon icon;

		void Start ()
		{
				this.icon = transform.parent.GetComponent<HeroIcon> ();	
		}

		void OnClick ()
		{
				icon.OnClick ();
		}

		void Update ()
		{
		
		}
}
