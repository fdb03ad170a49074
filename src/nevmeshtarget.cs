using UnityEngine;

public class nevmeshtarget : MonoBehaviour
{
    public GameObject target;
    UnityEngine.AI.NavMeshAgent agent;
    // Use this for initialization
    void Start()
    {

        // Needs a NavMeshAgent on the same object.
        agent = GetComponent<UnityEngine.AI.NavMeshAgent>();
    }

    // Update is called once per frame
    void Update()
    {

        // Re-aims the agent every frame so it follows the target as it moves.
        agent.SetDestination(target.transform.position);
    }
}
