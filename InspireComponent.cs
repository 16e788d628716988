/*
 * Keeps an inspector-filled list of renderers named fireList.
 */
using UnityEngine;
using System.Collections.Generic;

public class InspireComponent : MonoBehaviour {

	public List<Renderer> fireList = new List<Renderer>();
	
}
