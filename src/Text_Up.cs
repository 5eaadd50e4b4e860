using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The floating score: each call shows a copy of the template reading "+score" where the score
/// was made; it rises for a second and is destroyed.
/// </summary>
public class Text_Up : MonoBehaviour {

	public static Text_Up myScript;

	// A hidden object holding the Text to copy.
	public GameObject TextObj;

	void Awake ()
	{
		myScript = this;
	}

	public void TextUpClone2 (int score, Vector3 pos)
	{
		GameObject _clone = Instantiate(TextObj, pos, TextObj.transform.rotation) as GameObject;
		// Kept beside the template (same canvas); the world position stays.
		_clone.transform.parent = TextObj.transform.parent;
		_clone.SetActive(true);
		_clone.GetComponentInChildren<Text>().text = "+" + score;
		iTween.MoveTo(_clone, iTween.Hash("y", pos.y + 10, "time", 1f, "easetype", iTween.EaseType.linear));
		Destroy(_clone, 1f);
	}
}
