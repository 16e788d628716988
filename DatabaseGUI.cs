using UnityEngine;

/// <summary>
/// The lobby client's database screen. LobbyClient only keeps a reference to it.
/// </summary>
public class DatabaseGUI : MonoBehaviour
{
}
