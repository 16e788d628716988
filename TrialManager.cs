using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The heroes whose trial ran out since the menu last said so (SetUpMatch lists them once, then
/// clears both). A trial is the number of matches left in the profile key sName + "_trial".
/// </summary>
public class TrialManager : MonoBehaviour
{
	public int heroesFinishedTrial;

	public List<string> tempHeroes = new List<string>();
}
