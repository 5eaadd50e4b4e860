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

        if (this.PitchStoredY != 0f)
        {
            this.pitchY = this.PitchStoredY;
        }
        if (this.PitchStoredX != 0f)
        {
            this.pitchX = this.PitchStoredX;
        }
        this.pitchX = CnControls.CnInputManager.GetAxis("CameraX") * 25f;
        this.pitchY = CnControls.CnInputManager.GetAxis("CameraY") * -21f;
        // Pitch fields keep the last nonzero value, so letting the stick go does not clear them.
        if (this.pitchY != 0f)
        {
            this.PitchStoredY = this.pitchY;
        }
        if (this.pitchX != 0f)
        {
            this.PitchStoredX = this.pitchX;
        }

        // Vertical input tilts around X (inverted) and horizontal input turns around Y. A full
        // axis at speed 15 gives 15 degrees per second.
        this.OriginTransform.Rotate(y * Time.deltaTime * -RotationSpeed, x * Time.deltaTime * RotationSpeed, 0f);
    }
}
