// A small replacement of the iTween tween library, not the library: MoveTo and RotateTo only,
// linear, from where the object is to the target over the given time.
using UnityEngine;

public class iTween : MonoBehaviour
{
	bool rotate;
	Vector3 from, to;
	float time, elapsed;

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		start(target, false, target.transform.position, position, time);
	}

	public static void RotateTo(GameObject target, Vector3 rotation, float time)
	{
		start(target, true, target.transform.localEulerAngles, rotation, time);
	}

	// A new call of the same kind replaces the running tween of that object.
	static void start(GameObject target, bool rotate, Vector3 from, Vector3 to, float time)
	{
		iTween tween = System.Array.Find(target.GetComponents<iTween>(), t => t.rotate == rotate) ?? target.AddComponent<iTween>();
		tween.rotate = rotate;
		tween.from = from;
		tween.to = to;
		tween.time = time;
		tween.elapsed = 0;
	}

	void Update()
	{
		if (this.elapsed >= this.time)
			return;
		this.elapsed = System.Math.Min(this.elapsed + Time.deltaTime, this.time);
		Vector3 value = this.from + (this.to - this.from) * (this.elapsed / this.time);
		if (this.rotate)
			this.transform.localEulerAngles = value;
		else
			this.transform.position = value;
	}
}
