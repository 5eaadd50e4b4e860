/*
 * Declares a MonoBehaviour whose Start, Update and ButtonEventDown do nothing.
 */
using UnityEngine;

public class ShareButtons : MonoBehaviour
{
    void Start()
    {

    }


    void Update()
    {

    }


    void ButtonEventDown(Vector3 Pos)
    {
    }
}
