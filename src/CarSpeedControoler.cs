/*
 * Sets this object's Animator speed to a random value from 0.5 to 1.5.
 */
using UnityEngine;

public class CarSpeedControoler : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {

    }

    public void ChangeSpeed()
    {
        GetComponent<Animator>().speed = Random.Range(0.5f, 1.5f);
    }
}
