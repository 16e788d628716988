/*
 * Animates one ping marker that has a 3D part and a mini-map part. A Show method places it at a
 * point or attaches it to a hero, enables both renderers, sets showing, and schedules HidePing
 * after 4, 12 or 10 seconds. A new ping cancels any pending hide first, which restarts the timer.
 * While showing, Update repeatedly grows and fades the mini-map marker and pulses the 3D marker's
 * alpha.
 */
using UnityEngine;

public class PingObject : MonoBehaviour 
{
	public Transform target_3D;
	public Transform target_mini_map;

	private Renderer target_3D_renderer;
	private Renderer target_mini_map_renderer;
	
	private Transform m_transform;
	
	private bool showing = false;
	
	private Vector3 minSize;
	private Vector3 maxSize;
	
	private Color target_3D_color;
	private Color target_mini_map_color;
	
	/// <summary>
	/// Each mini-map pulse starts at 0.2 of the marker's authored scale.
	/// </summary>
	private float minSizeMultiplier = 0.2f;
	private float scaleAnimationSpeed = 2.0f;
	
	void Start () 
	{
		m_transform = transform;
		
		target_3D_renderer = target_3D.renderer;
		target_3D_renderer.enabled = false;
		
		target_mini_map_renderer = target_mini_map.renderer;
		target_mini_map_renderer.enabled = false;
		
		target_3D_color = Color.gray;
		target_mini_map_color = Color.gray;
		
		// The authored scale becomes the pulse's end size. Start must run before any Show call,
		// because the Show methods use the transform and renderers cached here.
		maxSize = target_mini_map.localScale;
		minSize = target_mini_map.localScale*minSizeMultiplier;
		target_mini_map.localScale = minSize;
	}
	
	void Update () 
	{
		if(showing)
		{
			// Lerping by deltaTime * 2 each frame moves scale and alpha a fraction of the
			// remaining way, so the motion eases out.
			target_mini_map.localScale = Vector3.Lerp(target_mini_map.localScale, maxSize, Time.deltaTime * scaleAnimationSpeed);
			target_mini_map_color.a = Mathf.Lerp(target_mini_map_color.a, 0, Time.deltaTime * scaleAnimationSpeed);
			
			target_mini_map_renderer.material.color = target_mini_map_color;
			
			// PingPong over Time.time keeps the 3D marker's alpha cycling between 0.5 and 1.
			target_3D_color.a = 0.5f + Mathf.PingPong(Time.time, 0.5f);
			target_3D_renderer.material.color = target_3D_color;
		
			// Once the fade reaches 0.04, the marker snaps back to small and opaque, which starts
			// the next pulse.
			if(target_mini_map_color.a <= 0.04f)
			{
				target_mini_map.localScale = minSize;
				target_mini_map_color.a = 1;
				target_mini_map_renderer.material.color = target_mini_map_color;
			}
		}
	}
	
	public void ShowPing(Vector3 pos)
	{
		m_transform.parent = null;
		m_transform.localScale = Vector3.one;
		m_transform.position = pos;
		
		target_mini_map.localScale = minSize;
		target_mini_map_color.a = 1;
		target_mini_map_renderer.enabled = true;
		
		target_3D_renderer.enabled = true;
		
		showing = true;
		
		if(IsInvoking("HidePing"))
		{
			CancelInvoke("HidePing");
		}
		
		Invoke( "HidePing", 4.0f);
	}
	
	public void ShowPingStructure(Vector3 pos)
	{
		m_transform.parent = null;
		m_transform.localScale = Vector3.one;
		m_transform.position = pos;
		
		target_mini_map.localScale = minSize;
		target_mini_map_color.a = 1;
		target_mini_map_renderer.enabled = true;
		
		target_3D_renderer.enabled = true;
		
		showing = true;
		
		if(IsInvoking("HidePing"))
		{
			CancelInvoke("HidePing");
		}
		
		Invoke( "HidePing", 12.0f);
	}
	
	public void ShowPingHero(Transform hero)
	{
		// Reset to unit scale while unparented, then placed at the hero's origin as its child, so
		// the marker moves with the hero.
		m_transform.parent = null;
		m_transform.localScale = Vector3.one;
		m_transform.parent = hero;
		m_transform.localPosition = Vector3.zero;

		target_mini_map.localScale = minSize;
		target_mini_map_color.a = 1;
		target_mini_map_renderer.enabled = true;
		
		target_3D_renderer.enabled = true;
		
		showing = true;
		
		if(IsInvoking("HidePing"))
		{
			CancelInvoke("HidePing");
		}
		
		Invoke( "HidePing", 10.0f);
	}
	
	private void HidePing()
	{
		showing = false;
		target_3D_renderer.enabled = false;
		target_mini_map_renderer.enabled = false;
	}
}
