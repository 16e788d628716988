/*
 * Holds only a HUD width constant; it has no behaviour.
 */
using UnityEngine;
using uLink;

public class GameClientGUI : MonoBehaviour
{
	private const float HUD_WIDTH = 350;
}
