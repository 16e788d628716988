using UnityEngine;

/// <summary>
/// One of a hero's skins, under its "Skins" child. The skin is its material on the hero's body
/// meshes; skills swap that material for a while and put skinMaterial back.
/// </summary>
public class SkinAttributes : MonoBehaviour {
	public Material skinMaterial;

	private Renderer[] body;

	public void InitSkin() {
		SwitchMaterial(skinMaterial);
	}

	public void SwitchMaterial(Material material) {
		if(body == null)
			body = transform.parent.parent.GetComponentsInChildren<SkinnedMeshRenderer>();
		foreach(Renderer part in body)
			part.material = material;
	}
}
