// Stand-in for the bike physics kit (BikeControl, BikeCamera): the values that the scripts set and
// read, with no physics behind them.
using UnityEngine;

public class BikeControl : MonoBehaviour
{
	public bool crash, brake;
	public float accel, speed, motorRPM, curTorque;

	public void BikeBrake(bool on) { brake = on; }
}

public class BikeCamera : MonoBehaviour
{
	public float distance;
}
