/*
 * Fills four mission labels for the level in mi_CurrentLevel. A label's parent is shown only when
 * this level equals the stored unlocked-level value and the label's text is non-empty. For any
 * other level, all four are hidden.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LevelDetails : MonoBehaviour
{
    public GameObject mg_TargetObj;
    public List<Text> Text_Targets;
    public int mi_CurrentLevel;

	void Start ()
    {

        for (int i = 0; i < 4; i++)
        {
            // Level numbers start at 1, so level 1 reads MissionsInLevel entry 0.
            Text_Targets[i].text = MenuScript.myScript.MissionsInLevel[mi_CurrentLevel-1].MissionData[i];
            if (mi_CurrentLevel == PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1))
            {
                Text_Targets[i].transform.parent.gameObject.SetActive(true);
                if (Text_Targets[i].text == string.Empty)
                {
                    Text_Targets[i].transform.parent.gameObject.SetActive(false);
                }
                else
                {
                    Text_Targets[i].transform.parent.gameObject.SetActive(true);
                }
            }

            else
            {
                Text_Targets[i].transform.parent.gameObject.SetActive(false);
            }
        }
    }
}
