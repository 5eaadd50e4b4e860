using UnityEngine;

public class LineDraw_Dallelix : MonoBehaviour

{
    public LineRenderer LineObj; // assign LineRenderer....from special effects meteor 
    public Transform[] pathobjects; // Your PathObject List

    void Start()
    {
        // Whatever LineRenderer is assigned in the Inspector is replaced here, so
        // DinoController.myScript must already exist when this Start runs.
        LineObj = DinoController.myScript.LineObjM;
        LineObj.numPositions = pathobjects.Length; // List Of Line is equal to your path object list
    }

    void Update()
    {
        // Path lists with 100 or more entries are never drawn.
        if (LineObj != null && pathobjects.Length > 0 && pathobjects.Length < 100) // Before,Update Lines you need to check it is null or any error..
        {
            for (int i = 0; i < pathobjects.Length; i++)
                LineObj.SetPosition(i, pathobjects[i].position); // update all pathObject in LineObj
        }
    }
}
