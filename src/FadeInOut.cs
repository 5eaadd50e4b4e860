/*
 * Fades a UI Image's alpha up to 0.7 and back to 0 with iTween value tweens. Awake puts the
 * component in a static field. Call_Fade is a coroutine that waits the given delay and starts the
 * rise. Each tween step goes to SpriteFade, and the end of the rise calls OnFadeComplete, which
 * starts the fall.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
public class FadeInOut : MonoBehaviour
{
	public static FadeInOut _instance ;
	public GameObject FadeImage ;
	void Awake()
	{
		_instance = this ;
	}
	public IEnumerator Call_Fade(float _delay)
	{
		yield return new WaitForSeconds(_delay);
		iTween.ValueTo(FadeImage.gameObject, iTween.Hash("from", FadeImage.gameObject.GetComponent<Image>().color.a, "to", 0.7f, "Time", 0.25f, "easetype", iTween.EaseType.linear,"OnUpdate", "SpriteFade", "OnComplete", "OnFadeComplete", "OnCompleteTarget", this.gameObject,"onupdatetarget", this.gameObject));
	    
	}
	
	/// <summary>
	/// Keeps the image's RGB and replaces only the alpha with the tweened value.
	/// </summary>
	void SpriteFade(float _val)
	{
		FadeImage.gameObject.GetComponent<Image>().color = new Color(FadeImage.gameObject.GetComponent<Image>().color.r ,FadeImage.gameObject.GetComponent<Image>().color.g,FadeImage.gameObject.GetComponent<Image>().color.b,_val);
	}
	void OnFadeComplete()
	{
		// This tween starts from the current alpha after a 0.15 s delay, so the image rests
		// briefly at 0.7 before fading out over 0.25 s.
		iTween.ValueTo(FadeImage.gameObject, iTween.Hash("from", FadeImage.gameObject.GetComponent<Image>().color.a, "to", 0, "Time", 0.25f, "delay", 0.15f, "easetype", iTween.EaseType.linear,"OnUpdate", "SpriteFade", "onupdatetarget", this.gameObject));
	}
	
	
}
