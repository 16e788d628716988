using UnityEngine;

/// <summary>
/// The player's saved profile and wallet, kept in PlayerPrefs. Save with overwrite false adds the
/// value to what is stored (prices are passed as negative amounts), with true it replaces it.
/// Nothing is given for free: a new profile holds no gold, no crystals and no unlock flags.
/// </summary>
public class Profile : MonoBehaviour
{
	public static Profile instance;

	void Awake()
	{
		instance = this;
	}

	void OnDestroy()
	{
		if(instance == this)
			instance = null;
	}

	public void Save(string key, int value)
	{
		Save(key, value, true);
	}

	public void Save(string key, int value, bool overwrite)
	{
		PlayerPrefs.SetInt(key, overwrite ? value : RestoreInt(key) + value);
	}

	public void Save(string key, float value, bool overwrite)
	{
		PlayerPrefs.SetFloat(key, overwrite ? value : RestoreFloat(key) + value);
	}

	public void Save(string key, string value)
	{
		PlayerPrefs.SetString(key, value);
	}

	public void Save(string key, string value, bool overwrite)
	{
		PlayerPrefs.SetString(key, value);
	}

	public int RestoreInt(string key)
	{
		return PlayerPrefs.GetInt(key, 0);
	}

	public float RestoreFloat(string key)
	{
		return PlayerPrefs.GetFloat(key, 0f);
	}

	public string RestoreString(string key)
	{
		return PlayerPrefs.GetString(key, string.Empty);
	}

	public void DeleteSave()
	{
		PlayerPrefs.DeleteAll();
	}

	// Receivers of the store's messages, sent to the "Profile" object once a purchase is paid.
	public void AddGold(int amount)
	{
		Save(SaveKey.GOLD, amount, false);
	}

	public void AddCrystals(int amount)
	{
		Save(SaveKey.CRYSTALS, amount, false);
	}

	public void RestoreSuccessfull()
	{
		Save(SaveKey.IAP_RESTORED, 1, true);
	}
}
