using UnityEngine;

/// <summary>
/// Free-fly inspection camera. Middle mouse orbits, zooms or pans, depending on which modifiers are
/// held. WASD/QE move the camera and right mouse free-looks, both eased toward target values.
/// </summary>
public class FlyCamera : MonoBehaviour {
	
	public Transform target;
	
	public float distance = 5.0f;
	public float maxDistance = 20;
	public float minDistance = .6f;
	public float xSpeed = 200.0f;
	public float ySpeed = 200.0f;
	public int yMinLimit = -80;
	public int yMaxLimit = 80;
	public int zoomRate = 40;
	public float panSpeed = 0.3f;
	public float zoomDampening = 5.0f;
	
	private float xDeg = 0.0f;
	private float yDeg = 0.0f;
	private float currentDistance;
	private float desiredDistance;
	private Quaternion currentRotation;
	private Quaternion desiredRotation;
	private Quaternion rotation;
	private Vector3 position;
	
	public float movementSpeed = 0.2f;
	public float rotationSpeed = 4.0F;
	
	public Quaternion targetRotation;
	private float targetRotationY = 0.0f;
	private float targetRotationX = 0.0f;
	
	private Vector3 targetPosition;
	
	public float smoothness = 0.4f;
	
	void Start() {
		Init();
	}
	
	void OnEnable() {
		Init();
	}
	
 	/// <summary>
 	/// Runs from both Start and OnEnable, so re-enabling resets zoom and rotation to the camera's
 	/// current pose. A helper target is created only when none is assigned.
 	/// </summary>
 	public void Init() {
 		//If there is no target, create a temporary target at 'distance' from the cameras current viewpoint
 		if(!target) {
			GameObject go = new GameObject("Cam Target");
	        go.transform.position = transform.position + (transform.forward * distance);
	        target = go.transform;
        }
        	        
		// With a created target this equals the old 'distance'; with an assigned one it becomes
		// the real gap.
		distance = Vector3.Distance(transform.position, target.position);
		currentDistance = distance;
		desiredDistance = distance;
		
		//be sure to grab the current rotations as starting points.
		position = transform.position;
		rotation = transform.rotation;
		targetRotation = transform.rotation;
		targetPosition = position;
		
		currentRotation = transform.rotation;
		desiredRotation = transform.rotation;
		
		// Free-look angles always restart at pitch 10, yaw 180, whatever the camera's pose. The
		// first right-mouse drag rotates toward that orientation plus the drag.
		targetRotationY = 180.0f;
		targetRotationX = 10.0f;
		
		xDeg = Vector3.Angle(Vector3.right, transform.right );
		yDeg = Vector3.Angle(Vector3.up, transform.up );
 	}
	
	/*
     * Camera logic for moving the camera on it's x/y/z,
     */ 
	void LateUpdate () {
		// If middle mouse, left alt and left control are held, zoom towards the target object.
		if (Input.GetMouseButton(2) && Input.GetKey(KeyCode.LeftAlt) && Input.GetKey(KeyCode.LeftControl)) {
			// The step scales with the current distance, so zoom speed is proportional: at 10
			// units it moves twice as far as at 5. The 0.125 makes this drag zoom slower than the
			// scroll wheel.
			desiredDistance -= Input.GetAxis("Mouse Y") * Time.deltaTime * zoomRate * 0.125f * Mathf.Abs(desiredDistance);
				
		} else if (Input.GetMouseButton(2) && Input.GetKey(KeyCode.LeftAlt)) {
			// orbit around object
			xDeg += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
			yDeg -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
  			
			////////OrbitAngle
			
			//Clamp the vertical axis for the orbit
			yDeg = ClampAngle(yDeg, yMinLimit, yMaxLimit);
			// set camera rotation 
			desiredRotation = Quaternion.Euler(yDeg, xDeg, 0);
			// Lerping from the live rotation rather than the stored one keeps the orbit continuous
			// with other rotation changes below.
			currentRotation = transform.rotation;
			
			rotation = Quaternion.Lerp(currentRotation, desiredRotation, Time.deltaTime * zoomDampening);
			transform.rotation = rotation;
			
		} else if (Input.GetMouseButton(2)) {
			//move target position - pan
			target.rotation = transform.rotation;
			// The target was just given the camera's rotation, so self-space right is the camera's
			// right.
			target.Translate(Vector3.right * -Input.GetAxis("Mouse X") * panSpeed);
			target.Translate(transform.up * -Input.GetAxis("Mouse Y") * panSpeed, Space.World);
		}

		////////Orbit Position
		
		// affect the desired Zoom distance if we roll the scrollwheel
		desiredDistance -= Input.GetAxis("Mouse ScrollWheel") * Time.deltaTime * zoomRate*Mathf.Abs(desiredDistance);
		//clamp the zoom min/max
		desiredDistance = Mathf.Clamp(desiredDistance, minDistance, maxDistance);
		// For smoothing of the zoom, lerp distance
		float lastDistance = currentDistance;
		currentDistance = Mathf.Lerp(currentDistance, desiredDistance, Time.deltaTime * zoomDampening);
		// the camera moves along its view by what the distance shrank
		targetPosition += transform.forward * (lastDistance - currentDistance);
		
		// keep the camera in its position
		transform.position = position; 
		
		//keyboard commands
		if (Input.GetKey(KeyCode.W)) {
			// movementSpeed is added once per frame, not scaled by deltaTime, so it is units per
			// frame.
			targetPosition += transform.forward * movementSpeed;
		}
    	if (Input.GetKey(KeyCode.A)){
 			targetPosition -= transform.right * movementSpeed;
		}
    	if (Input.GetKey(KeyCode.S)) {
    		targetPosition -= transform.forward * movementSpeed;
    	}
    	if (Input.GetKey(KeyCode.D)){
    		targetPosition += transform.right * movementSpeed;
    	}
    	if (Input.GetKey(KeyCode.Q)) {
    		targetPosition -= transform.up * movementSpeed;
    	}
    	if (Input.GetKey(KeyCode.E)){
    		targetPosition += transform.up * movementSpeed;
    	}
    	
    	if (Input.GetMouseButton(1)) {
    		Cursor.visible = false;
		    //Free-Look
			targetRotationY += Input.GetAxis("Mouse X") * rotationSpeed;
			targetRotationX -= Input.GetAxis("Mouse Y") * rotationSpeed;

			targetRotation = Quaternion.Euler(targetRotationX, targetRotationY, 0);
		} else {
			Cursor.visible = true;
		}
		//SmoothDampMovement
		transform.position = Vector3.Lerp(transform.position, targetPosition, 1-smoothness);
		position = transform.position;
		// The factor is 1 - smoothness: at 0.4 the camera covers 60% of the remaining gap each
		// frame. At 0 it snaps; at 1 it never moves.
		transform.rotation = Quaternion.Lerp (transform.rotation, targetRotation, 1-smoothness);
	}
	
	/*
     * set the limits of the camera
     */ 
	static float ClampAngle (float angle, float min, float max) {
		// Wraps by at most one turn before clamping, e.g. 370 becomes 10; 800 stays above 360 and
		// clamps to max.
		if (angle < -360) angle += 360;
		if (angle > 360) angle -= 360;
		return Mathf.Clamp (angle, min, max);
	}
}
