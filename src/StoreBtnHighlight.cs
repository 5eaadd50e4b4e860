/*
 * On enable, resets the buttons to scale 0.7 and removes inactive ones from the list for good. It
 * then pulses one remaining button, picked at random, between 0.7 and 0.75. OnDisable stops that
 * tween and resets the button's scale.
 */
using System.Collections.Generic;
using UnityEngine;

public class StoreBtnHighlight : MonoBehaviour
{
    public List<GameObject> mlist_Btns;
    int _rnd ;
	void OnEnable ()
    {
        for (int i = 0; i < mlist_Btns.Count; i++)
        {
            mlist_Btns[i].transform.localScale = new Vector3(0.7f,0.7f,0.7f);
            if (!mlist_Btns[i].activeInHierarchy)
            {
                mlist_Btns.Remove(mlist_Btns[i]);
                // Removal shifts later items down, so stepping back rechecks this slot.
                i--;
            }
        }
        if (mlist_Btns.Count == 0) return;
		_rnd = Random.Range(0,mlist_Btns.Count);
        Debug.Log(" Rand Btn :::: " + _rnd);
		iTween.ScaleTo (mlist_Btns[_rnd].gameObject, iTween.Hash ("x", 0.75f,"y",0.75f,"time", 0.25f,"easetype",iTween.EaseType.spring,"looptype",iTween.LoopType.pingPong));
	}

    void OnDisable()
    {
        if (mlist_Btns.Count == 0) return;
        iTween.Stop(mlist_Btns[_rnd].gameObject);
        mlist_Btns[_rnd].gameObject.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
    }
}
