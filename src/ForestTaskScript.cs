using UnityEngine;

/// <summary>
/// The forest's targets. The counts are set in the scene; DinoCollider_F counts against them.
/// </summary>
public class ForestTaskScript : MonoBehaviour {

	public static ForestTaskScript myScript;

	public int CurrentLevel;

	public int Count_Stag;
	public int Count_Zebra;
	public int Count_Tree;
	public int Count_Sheep;
	public int Count_Prasaaurolophs;
	public int Count_Ankylosaurus;
	public int Count_Stegosaurus;
	public int Count_Apatosaurus;
	public int Count_Bear;
	public int Count_Cow;

	public int TargetCountDone;

	void Awake ()
	{
		myScript = this;
	}

	void Start ()
	{
		CurrentLevel = PlayerPrefs.GetInt(MyGameprefs.Current2Level);
	}
}
