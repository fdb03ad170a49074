// Stand-in for the Standard Assets SmoothFollow camera: the target and distance that the tutorial sets.
namespace UnityStandardAssets.Utility
{
	public class SmoothFollow : UnityEngine.MonoBehaviour
	{
		public UnityEngine.Transform target;
		public float distance;
	}
}
