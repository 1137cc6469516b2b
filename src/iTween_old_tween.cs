using UnityEngine;
using System.Collections;

public partial class iTween_old : MonoBehaviour {
	public string tweenType;
	public bool inProgress;

	public static Hashtable scaleDefaults = new Hashtable { {"time", 1f}, {"delay", 0f}, {"transition", "linear"} };

	public static Hashtable TRANSITIONS = new Hashtable { {"linear", new System.Func<float, float, float, float>(linear)} };

	public static float linear(float start, float end, float value) {
		return start + (end - start) * value;
	}

	public static void scaleTo(GameObject target, Hashtable args) {
		scale(target, args, "to");
	}

	public static void scaleFrom(GameObject target, Hashtable args) {
		scale(target, args, "from");
	}

	public static void scaleAdd(GameObject target, Hashtable args) {
		scale(target, args, "add");
	}

	public static void scaleBy(GameObject target, Hashtable args) {
		scale(target, args, "by");
	}

	static void scale(GameObject target, Hashtable args, string method) {
		args["method"] = method;
		iTween_old tween = target.AddComponent<iTween_old>();
		tween.tweenType = "scale";
		tween.StartCoroutine(tween.scaleGo(args));
	}

	// A new tween stops the running tweens of its type on its object.
	void checkForConflicts(string type) {
		foreach (iTween_old tween in gameObject.GetComponents<iTween_old>()) {
			if (tween != this && tween.tweenType == type && tween.inProgress) Destroy(tween);
		}
	}

	void tweenStart(Hashtable args) {
		callback(args, "onStart");
	}

	void tweenUpdate(Hashtable args) {
		callback(args, "onUpdate");
	}

	void tweenComplete(Hashtable args) {
		callback(args, "onComplete");
	}

	// Sends the method named in args[name] to args[name + "Target"], or to this object, with args[name + "Params"].
	void callback(Hashtable args, string name) {
		if (args[name] == null) return;
		GameObject target = (GameObject)args[name + "Target"] ?? gameObject;
		target.SendMessage((string)args[name], args[name + "Params"], SendMessageOptions.DontRequireReceiver);
	}
}
