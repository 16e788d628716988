using UnityEngine;

public class HUDFPS : MonoBehaviour
{
	public float updateInterval = 0.5F;
	
	private float accum = 0.0f; // FPS accumulated over the interval
	private int frames = 0; // Frames drawn over the interval
	private float timeleft; // Left time for current interval
	private float fps;
	private string format;
	
	void Start()
	{
		// Without a GUIText on this object there is nothing to draw into, so the component turns
		// itself off.
		if( !guiText )
		{
			enabled = false;
			return;
		}
		timeleft = updateInterval;  
	}
	
	void Update()
	{
		timeleft -= Time.deltaTime;
		// Each frame adds an instantaneous rate scaled by time scale, so the average is a mean of
		// per-frame rates, not frames over elapsed time; at timeScale 0 it reads zero.
		accum += Time.timeScale/Time.deltaTime;
		++frames;
		
		// Interval ended - update GUI text and start new interval
		if( timeleft <= 0.0 )
		{
			// display two fractional digits (f2 format)
			fps = accum/frames;
			format = string.Format("{0:F2} FPS",fps);
			guiText.text = format;
			
			if(fps < 10)
				guiText.material.color = Color.red;
			else if(fps < 30)
				guiText.material.color = Color.yellow;
			else
				guiText.material.color = Color.green;
			timeleft = updateInterval;
			accum = 0.0f;
			frames = 0;
		}
	}
}
