using UnityEngine;

/// <summary>
/// The loading scene's script. Whoever leaves a scene puts the scene to open in levelName and
/// loads "Loading"; this then opens it.
/// </summary>
public class Loading_RS : MonoBehaviour {

	public static string levelName;

	void Start ()
	{
		Application.LoadLevel(levelName);
	}
}
