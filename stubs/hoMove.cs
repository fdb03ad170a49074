// Stand-in for the hoMove waypoint mover: no path, it drives its object forward while not paused.
using UnityEngine;

public class hoMove : MonoBehaviour
{
	public float speed = 10;
	bool paused;

	public void Pause() { paused = true; }

	public void Resume() { paused = false; }

	void Update()
	{
		if (!paused) transform.position += transform.TransformDirection(Vector3.forward) * speed * Time.deltaTime;
	}
}
