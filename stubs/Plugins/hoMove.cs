// Stand-in for the hoMove waypoint package: moves its object along a path of waypoints at a
// steady speed, facing the way it goes, until stopped.
using UnityEngine;

public class hoMove : MonoBehaviour
{
	public Transform[] waypoints;
	public float speed = 5f;
	public bool loop = true;
	public bool orientToPath = true;
	int current;
	bool stopped;

	public void Stop()
	{
		stopped = true;
	}

	void Update()
	{
		if (stopped || waypoints == null || current >= waypoints.Length)
		{
			return;
		}
		Transform point = waypoints[current];
		if (!point)
		{
			current++;
			return;
		}
		Vector3 target = point.position;
		Vector3 pos = transform.position;
		Vector3 delta = target - pos;
		float dist = delta.magnitude;
		float step = speed * Time.deltaTime;
		if (orientToPath && dist > 0.001f)
		{
			transform.LookAt(target);
		}
		if (dist <= step)
		{
			transform.position = target;
			current++;
			if (current >= waypoints.Length && loop)
			{
				current = 0;
			}
			return;
		}
		transform.position = pos + delta * (step / dist);
	}
}
