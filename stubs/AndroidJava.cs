// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject). The scripts reach it only
// when Application.platform is Android, which it never is here, so each call refuses.
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		public void Call(string methodName, params object[] args) => throw new System.PlatformNotSupportedException("Android only");
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) => throw new System.PlatformNotSupportedException("Android only");
		public T CallStatic<T>(string methodName, params object[] args) => throw new System.PlatformNotSupportedException("Android only");
	}
}
