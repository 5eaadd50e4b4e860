/*
 * Keeps a NavMeshAgent wandering by giving it a new destination one second after start and then
 * every ten seconds. Human agents pick a random navmesh point near themselves. Other agents head
 * to a random child of RefPontObj.
 */
using UnityEngine;
using UnityEngine.AI;


public class NaviMeshManager : MonoBehaviour
{
    public GameObject goal;
    public GameObject RefPontObj;

    NavMeshAgent m_agent;
    public bool isHumann;


    void Start()
    {
        m_agent = GetComponent<NavMeshAgent>();
        // This runs by timer rather than on arrival, so an agent may be retargeted before reaching
        // its goal.
        InvokeRepeating("ChangeDestination", 1f, 10);
            }

    void ChangeDestination()
    {
        if (m_agent.isActiveAndEnabled)
        {
            m_agent.SetDestination(RandomNavmeshLocation(15));
        }

    }

    public Vector3 RandomNavmeshLocation(float radius)
    {
        Vector3 finalPosition = Vector3.zero;

         // A random point within radius is projected onto the nearest navmesh spot. If sampling
         // finds none, Vector3.zero is returned and used as the destination.
         if (isHumann)
        {
            Vector3 randomDirection = Random.insideUnitSphere * radius;
            randomDirection += transform.position;
            NavMeshHit hit;
            if (NavMesh.SamplePosition(randomDirection, out hit, radius, NavMesh.AllAreas))
            {
                finalPosition = hit.position;
            }
        }
        else
        {
            // The int form of Random.Range excludes its upper bound, so only children 0 to 13 are
            // chosen.
            goal = RefPontObj.transform.GetChild(Random.Range(0, 14)).gameObject;
            finalPosition = goal.transform.position;
        }

        return finalPosition;
    }

    /// <summary>
    /// Picks a new destination once the agent has reached stopping distance and either has no path
    /// or has stopped moving.
    /// </summary>
    void UpdateB()
    {
        if (!m_agent.pathPending && m_agent.isActiveAndEnabled)
        {
            if (m_agent.remainingDistance <= m_agent.stoppingDistance)
            {
                if (!m_agent.hasPath || m_agent.velocity.sqrMagnitude == 0f)
                {
                    // Done
                    m_agent.SetDestination(RandomNavmeshLocation(10f));
                }
            }
        }
    }
}
