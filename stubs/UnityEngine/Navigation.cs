// Unity engine stand-in: navigation on a flat ground at y = 0; agents walk straight to their destination.
using System;

namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour
	{
		public float speed { get; set; } = 3.5f;
		public float angularSpeed { get; set; } = 120f;
		public float stoppingDistance { get; set; }
		public bool autoBraking { get; set; } = true;
		public bool updateRotation { get; set; } = true;
		public bool isStopped { get; set; }
		public bool hasPath { get; private set; }
		public bool pathPending { get { return false; } }
		public Vector3 velocity { get; set; }
		Vector3 target;

		public Vector3 destination
		{
			get { return hasPath ? target : transform.position; }
			set { SetDestination(value); }
		}

		public bool SetDestination(Vector3 target)
		{
			this.target = target;
			hasPath = true;
			return true;
		}

		// The flat (x, z) distance left to the destination.
		public float remainingDistance
		{
			get
			{
				if (!hasPath) return 0f;
				Vector3 p = transform.position;
				float dx = target.x - p.x, dz = target.z - p.z;
				return (float)Math.Sqrt(dx * dx + dz * dz);
			}
		}

		public void Stop()
		{
			isStopped = true;
			velocity = new Vector3(0f, 0f, 0f);
		}

		public void Resume() { isStopped = false; }

		// Straight toward the destination over the ground at its speed, halting at stoppingDistance;
		// it turns to face the way it walks at angularSpeed degrees a second.
		internal void Step(float dt)
		{
			if (dt <= 0f) return;
			if (isStopped || !hasPath) { velocity = new Vector3(0f, 0f, 0f); return; }
			Vector3 p = transform.position;
			float dx = target.x - p.x, dz = target.z - p.z, dist = (float)Math.Sqrt(dx * dx + dz * dz);
			float step = Math.Min(speed * dt, dist - stoppingDistance);
			if (step <= 1e-6f || dist < 1e-6f) { velocity = new Vector3(0f, 0f, 0f); return; }
			Vector3 dir = new Vector3(dx / dist, 0f, dz / dist);
			transform.position = new Vector3(p.x + dir.x * step, p.y, p.z + dir.z * step);
			velocity = dir * (step / dt);
			if (updateRotation)
			{
				Quaternion want = Quaternion.LookRotation(dir), now = transform.rotation;
				float angle = Quaternion.Angle(now, want), turn = angularSpeed * dt;
				transform.rotation = angle <= turn || angle < 1e-3f ? want : Quaternion.Slerp(now, want, turn / angle);
			}
		}
	}

	public class NavMeshPath
	{
		public Vector3[] corners { get; internal set; } = new Vector3[0];
	}

	public struct NavMeshHit
	{
		public Vector3 position { get; set; }
	}

	public static class NavMesh
	{
		public const int AllAreas = -1;

		// The whole ground is walkable: the point is put on it and the search succeeds.
		public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
		{
			hit = new NavMeshHit { position = new Vector3(sourcePosition.x, 0f, sourcePosition.z) };
			return true;
		}
	}
}
