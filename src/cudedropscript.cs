/*
 * Hands this object's Rigidbody over to physics a set delay after it collides with something.
 */
using UnityEngine;
using System.Collections;

public class cudedropscript : MonoBehaviour
{
    public float delay = 3.7f;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator Delayhurdle()
    {

        // Waits 3.7 s of scaled time by default; every collision starts another wait, and each one
        // only clears isKinematic.
        yield return new WaitForSeconds(delay);
        gameObject.GetComponent<Rigidbody>().isKinematic = false;

    }

    void OnCollisionEnter(Collision collisionInfo)
    {
        print("No longer in contact with " + collisionInfo.transform.name);

        StartCoroutine(Delayhurdle());
    }
}
