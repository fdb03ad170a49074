// Stand-in for the iTween tween library: MoveTo with the keys that LevelManager passes (x, time,
// islocal, oncomplete, oncompletetarget). It moves x there over that time, then sends oncomplete.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Hashtable args;
	float from, elapsed;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		var tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.from = tween.Position.x;
	}

	bool Local => args["islocal"] is true;

	Vector3 Position
	{
		get => Local ? transform.localPosition : transform.position;
		set { if (Local) transform.localPosition = value; else transform.position = value; }
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float k = System.Math.Min(1, elapsed / System.Convert.ToSingle(args["time"]));
		Vector3 p = Position;
		p.x = from + (System.Convert.ToSingle(args["x"]) - from) * k;
		Position = p;
		if (k < 1) return;
		Destroy(this);
		((GameObject)args["oncompletetarget"]).SendMessage((string)args["oncomplete"]);
	}
}
