using UnityEngine;

/// <summary>
/// Only keeps its object across scenes; the login and post methods do nothing.
/// </summary>
public class TwitterPlugin : MonoBehaviour {

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () 
	{
		DontDestroyOnLoad(gameObject);
	}
		
	/// <summary>
	/// Twitters the login.
	/// </summary>
	public void TwitterLogin() 
	{
	}

	/// <summary>
	/// Twitters the post.
	/// </summary>
	public void TwitterPost() {
	}

}
