/*
 * Starts the main menu. It shows the stored coin total and hides the rate button once PlayerPrefs
 * holds "rated" as "true". It then slides and scales five groups of UI objects in from offsets on
 * staggered iTween delays, so they arrive in sequence.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menupage : MonoBehaviour
{
    public GameObject[] movefrom_obj, fromLeft_obj, scalefrom_obj, fromRight_obj, fromDown_obj;

    public Text CoinsTxt;

    private float slideDistance = 500;

    public GameObject rateBtn;
    void Start()
    {
        CoinsTxt.text = string.Empty + PlayerPrefs.GetInt(MyGameprefs.Coinns);
        
        if(PlayerPrefs.GetString("rated")== "true")
        {
            rateBtn.SetActive(false);
        }
        float delay = 0.1f;
        foreach (GameObject _obj in movefrom_obj)
        {
            if (_obj != null)
            {
                iTween.MoveFrom(_obj, iTween.Hash("y", _obj.transform.position.y + slideDistance, "time", 0.5f, "delay", delay));
            }
            // Each top object starts 0.1 s after the previous one, including empty slots.
            delay += 0.1f;
        }
        foreach (GameObject _obj in scalefrom_obj)
        {
            // Unlike the other groups, this one skips empty slots without advancing the delay, so
            // the next object takes their time.
            if (_obj)
            {
                iTween.ScaleFrom(_obj, iTween.Hash("Scale", Vector3.zero, "time", 0.5f, "delay", delay));
                delay += 0.1f;
            }
        }

        // The side and bottom groups restart from fixed delays, so their timing does not depend on
        // how many top objects there are.
        delay = 0.8f;
        foreach (GameObject _obj in fromLeft_obj)
        {
            if (_obj != null)
            {
                iTween.MoveFrom(_obj, iTween.Hash("x", _obj.transform.position.x - slideDistance, "time", 0.5f, "delay", delay));
            }
            delay += 0.1f;
        }

        delay = 1;
        foreach (GameObject _obj in fromDown_obj)
        {
            if (_obj != null)
            {
                iTween.MoveFrom(_obj, iTween.Hash("y", _obj.transform.position.y - slideDistance, "time", 0.5f, "delay", delay));
            }
            delay += 0.1f;
        }

        delay = 1;
        foreach (GameObject _obj in fromRight_obj)
        {
            if (_obj != null)
            {
                // Right-side objects start a fixed 1000 units to the right rather than
                // slideDistance.
                iTween.MoveFrom(_obj, iTween.Hash("x", _obj.transform.position.x + 1000, "time", 0.5f, "delay", delay));
            }
            delay += 0.2f;
        }
    }
    
    void Update()
    {
        
    }
}
