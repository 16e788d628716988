using UnityEngine;

/// <summary>
/// Tapjoy manager.
/// </summary>
public class TapjoyManager : MonoBehaviour {

}
