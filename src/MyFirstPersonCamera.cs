/*
 * Each frame, rotates OriginTransform from the virtual joystick axes CameraX and CameraY read
 * through CnInputManager. The X axis turns it around its up axis, and the Y axis tilts it,
 * negated, around its side axis.
 */
using UnityEngine;

public class MyFirstPersonCamera : MonoBehaviour
{
    public Transform OriginTransform;

    public Transform MParent;

    private float pitchX;

    private float pitchY;

    private float PitchStoredX;

    private float PitchStoredY;

    private float RotationSpeed = 15f;

    private float RotationSpeedY = 16f;

    public void Update()
    {

        float x = CnControls.CnInputManager.GetAxis("CameraX");
        float y = CnControls.CnInputManager.GetAxis("CameraY");

        if (PitchStoredY != 0f)
        {
            pitchY = PitchStoredY;
        }
        if (PitchStoredX != 0f)
        {
            pitchX = PitchStoredX;
        }
        pitchX = CnControls.CnInputManager.GetAxis("CameraX") * 25f;
        pitchY = CnControls.CnInputManager.GetAxis("CameraY") * -21f;
        if (pitchY != 0f)
        {
            PitchStoredY = pitchY;
        }
        if (pitchX != 0f)
        {
            PitchStoredX = pitchX;
        }

        // Rotation is scaled by frame time, so it is frame-rate independent. A full X deflection
        // at 0.02 s per frame turns about 0.3 degrees that frame.
        OriginTransform.Rotate(y * Time.deltaTime * -RotationSpeed, x * Time.deltaTime * RotationSpeed, 0f);
    }
}
