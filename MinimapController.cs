using UnityEngine;

/// <summary>
/// Shows a hero's or minion's minimap icon when it is on the local team or was seen by an enemy
/// trigger since the last check.
/// </summary>
public class MinimapController : MonoBehaviour {
	
	private int unitLayer, structureLayer;
	private bool visibleOnMap = false;
	private bool doIt;
	private int otherLayer;
	private GameObject otherGameObject;
	
	void Start () {
		if (transform.parent.tag == "Hero") {
			transform.parent.Find("x_minimap").renderer.enabled = false;	
		} else {
			transform.parent.Find("plane_minimap").renderer.enabled = false;	
		}
	}
	
	void FixedUpdate () {
		if (NetInputController.instance.hero == null) { return; }
	
		// The radius is forced to 4 each step, overriding the value set in the scene.
		GetComponent<SphereCollider>().radius = 4f;
			
		// para pegar a collider
		if (gameObject.layer == LayerMask.NameToLayer("TriggerRed")) {
			unitLayer = LayerMask.NameToLayer("BlueSide");
			structureLayer = LayerMask.NameToLayer("BlueStructures");
		} else if (gameObject.layer == LayerMask.NameToLayer("TriggerBlue")) {
			unitLayer = LayerMask.NameToLayer("RedSide");
			structureLayer = LayerMask.NameToLayer("RedStructures");
		}
		
		// Icons are updated only on every second physics step, so OnTriggerStay has a step to set
		// visibleOnMap first.
		doIt = !doIt;
		if (!doIt) { return; }
		// caso este controller esteja ligado a um heroi, ativar a o componente X_Minimap e desativar o Plane_Minimap
		if (transform.parent.tag == "Hero") {
			if (transform.parent.gameObject.layer == NetInputController.instance.hero.layer) {
				transform.parent.Find("x_minimap").renderer.enabled = true;				
			} else if (visibleOnMap) {
				transform.parent.Find("x_minimap").renderer.enabled = true;				
			} else {
				transform.parent.Find("x_minimap").renderer.enabled = false;	
			}
		} // caso este controller esteja ligado a um minion, ativar a o componente Plane_Minimap e desativar o X_Minimap
		if (transform.parent.tag == "Minion") {
			if (transform.parent.gameObject.layer == NetInputController.instance.hero.layer) {
				transform.parent.Find("plane_minimap").renderer.enabled = true;				
			} else if (visibleOnMap) {
				transform.parent.Find("plane_minimap").renderer.enabled = true;				
			} else {
				transform.parent.Find("plane_minimap").renderer.enabled = false;	
			}
		}			
		// Cleared after each update, so an icon stays visible only while contact keeps being
		// reported.
		visibleOnMap = false;
	}
		
	void OnTriggerStay (Collider other) {
		// Units on the Morto layer are never shown by being seen.
		if (transform.parent.gameObject.layer == LayerMask.NameToLayer("Morto")) {
			visibleOnMap = false;
			return;
		}
		// caso nao seja um fantasma...
		otherGameObject = other.gameObject;
		otherLayer = otherGameObject.layer;
		if (otherLayer == unitLayer || otherLayer == structureLayer) {
			// caso o objeto tenha esse componente MinimapController seja minion ... ativar essa imagem				
			if (transform.parent.tag == "Minion" && transform.parent.gameObject.layer != NetInputController.instance.hero.layer) {
				visibleOnMap = true;
			}
			// caso o objeto tenha esse componente MinimapController seja heroi ... ativar essa imagem					
			if (transform.parent.tag == "Hero" && transform.parent.gameObject.layer != NetInputController.instance.hero.layer) {
				visibleOnMap = true;
			}
		}
	}	
}
