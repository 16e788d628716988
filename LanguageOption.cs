using UnityEngine;

/// <summary>
/// A language's entry in the options' language pop-up. Pressing it picks its language; Options.ChangeLanguage then
/// loads the language picked, or only closes the pop-up when the active one was picked again.
/// </summary>
public class LanguageOption : MonoBehaviour
{
	public static bool changedLanguage = false;
	public static int indexOfActiveLanguage = (int)Constants.LANGUAGE;

	// Position of this entry's language in Constants.LANGUAGES (0 English ... 8 German)
	public int languageIndex;

	public void SelectLanguage()
	{
		changedLanguage = languageIndex != (int)Constants.LANGUAGE;
		indexOfActiveLanguage = languageIndex;
	}
}
