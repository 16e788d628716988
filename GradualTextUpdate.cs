/*
 * Animates a SpriteText counting up from an old to a new whole number, adding three per
 * FixedUpdate step until it reaches the target.
 */
using UnityEngine;

public class GradualTextUpdate : MonoBehaviour
{
	private SpriteText st;
	
	public bool bUpdateValues;
	
	private int showingValue;
	
	private int finalValue;
	
	private int updateScale = 3;
	
	private void Start()
	{
		this.st = base.GetComponent<SpriteText>();
	}
	
	public void SetValues(float oldValue, float newValue)
	{
		this.showingValue = (int)oldValue;
		this.finalValue = (int)newValue;
		this.bUpdateValues = true;
	}
	
	private void FixedUpdate()
	{
		if (this.bUpdateValues && this.showingValue < this.finalValue)
		{
			this.showingValue += this.updateScale;
			
			// Clamps the final step: counting from 10 to 17 shows 13, 16, then 17 and stops; a
			// target at or below the start value leaves the text unchanged.
			if (this.showingValue >= this.finalValue)
			{
				this.showingValue = this.finalValue;
				this.bUpdateValues = false;
			}
			
			this.st.Text = this.showingValue.ToString();
		}
	}
}
