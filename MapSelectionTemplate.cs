using UnityEngine;

/// <summary>
/// A map's card in the map list: its attributes, its select button, its picture and objectives.
/// </summary>
public class MapSelectionTemplate : MonoBehaviour
{
	public MapsAttributesController attributes;
	public GUIButtonState selectButton;
	public bool fullVersionButton;
	public SimpleSprite image;
	public SimpleSprite secondaryObjectives;

	public MapsAttributesController GetAttributes()
	{
		if(attributes == null)
			attributes = new MapsAttributesController();
		attributes.card = this;
		return attributes;
	}
}
