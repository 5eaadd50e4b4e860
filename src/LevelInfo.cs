/*
 * Tracks a health value that is shown as the x scale of a bar. Each ApplyDamage call removes 10.
 * The first time the bar reaches zero, it hides the bar, throws the listed rigidbodies apart and
 * schedules the level-fail popup 4.5 seconds later; _isLF stops this from repeating.
 */
using UnityEngine;

public class LevelInfo : MonoBehaviour
{
    public GameObject mg_HealthObj;
    public GameObject mg_BlastEffect;
    public float mf_Health;
    public float mf_MainHealth;
    public GameObject mg_Hospital;
    public bool _isLF;
    public Rigidbody[] _rigid;

	void Start ()
    {
        mf_Health = mf_MainHealth;
	}
	
	public void ApplyDamage()
    {
        if (mf_Health > 0)
        {
            mf_Health -= 10;
        }
        // Example: with mf_MainHealth 50, two hits leave health at 30, which gives an x scale of
        // 0.6.
        mg_HealthObj.transform.localScale = new Vector3((mf_Health / mf_MainHealth), mg_HealthObj.transform.localScale.y, mg_HealthObj.transform.localScale.z);
        if (mg_HealthObj.transform.localScale.x <= 0 && !_isLF)
        {
            mg_HealthObj.SetActive(false);
            Debug.Log("---- Call LF");
            BlastEffct();
            PlayArea.mYScript.Invoke("LevelFailPopUp", 4.5f);
            _isLF = true;
        }
    }

    void BlastEffct()
    {
        mg_BlastEffect.SetActive(true);
        for (int i = 0 ; i < _rigid.Length; i++)
        {
            _rigid[i].isKinematic = false;
            _rigid[i].AddForce(new Vector3(Random.Range(-5, 5), Random.Range(2, 5), 0) * 50);
            _rigid[i].angularVelocity = new Vector3(Random.Range(-1, 1), Random.Range(-1, 1), Random.Range(-1, 1));
        }
    }
}
