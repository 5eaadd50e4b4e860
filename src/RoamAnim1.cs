using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// An animal of the city and the forest.
/// </summary>
public class RoamAnim1 : MonoBehaviour {

	public void CallDied ()
	{
		GetComponent<Animator>().SetTrigger("DieAnim");
		// Not every animal walks on the navmesh.
		NavMeshAgent agent = GetComponent<NavMeshAgent>();
		if (agent != null)
		{
			agent.enabled = false;
		}
	}
}
