/*
 * Groups the font resources for one language by text category. Each category pairs an array of
 * Materials with an array of TextAssets, both filled in the inspector. The language subclasses add
 * no members, so they differ only in the assets assigned to them.
 */
using UnityEngine;

public class LanguageFonts : MonoBehaviour {
	
	/// <summary>
	/// Each array starts with three slots; the inspector can resize each array on its own.
	/// </summary>
	public Material[] descFontMaterial = new Material[3];
	public TextAsset[] descFontAsset = new TextAsset[3];
	public Material[] titleFontMaterial = new Material[3];
	public TextAsset[] titleFontAsset = new TextAsset[3];
	public Material[] popUpFontMaterial = new Material[3];
	public TextAsset[] popUpFontAsset = new TextAsset[3];
	public Material[] popUpTitleFontMaterial = new Material[3];
	public TextAsset[] popUpTitleFontAsset = new TextAsset[3];
	
	public Material[] achievFontMaterial = new Material[3];
	public TextAsset[] achievFontAsset = new TextAsset[3];
	
	public Material[] loadingFontMaterial = new Material[3];
	public TextAsset[] loadingFontAsset = new TextAsset[3];
	
	public Material[] feedbackFontMaterial = new Material[3];
	public TextAsset[] feedbackFontAsset = new TextAsset[3];
	
	public Material[] buttonFontMaterial = new Material[3];
	public TextAsset[] buttonFontAsset = new TextAsset[3];
}
