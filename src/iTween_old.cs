/*
 * Coroutine that tweens this game object's local scale between two vectors over a set time, easing
 * each axis with a transition function looked up by name. Arguments come from a Hashtable, with
 * scaleDefaults filling in missing time, delay and transition. The method string (to, from, by or
 * add) decides how the start and end vectors are built. After an optional delay it calls
 * tweenStart, steps the scale each frame with tweenUpdate, snaps to the end and calls
 * tweenComplete. It then restarts the tween for loop or pingPong, or else destroys this component.
 */
using UnityEngine;
using System.Collections;

public partial class iTween_old : MonoBehaviour {
	/// <summary>
	/// Incrementally changes an object's scale over time
	/// </summary>
	/// <param name="args">
	/// <see cref="Hashtable"/> The tween arguments.
	/// </param>
	public IEnumerator scaleGo(Hashtable args) {
		// startScale keeps the scale from before any from snap, so a loop pass can restore it.
		Vector3 fromV3 = Vector3.zero, startScale = Vector3.zero, toV3 = Vector3.zero;
		string method = (string)args["method"];
		float time, delay;
		string transition;
		// linear is only a placeholder, since the lookup below always replaces it.
		System.Func<float, float, float, float> CURRENT = linear;
		Vector3 amount = Vector3.zero;
		Transform thisTransform;
		
		checkForConflicts(tweenType);
		
		if (args["time"] == null) 		time = System.Convert.ToSingle(scaleDefaults["time"]);
			else time = System.Convert.ToSingle(args["time"]);
		
		if (args["delay"] == null) 		delay = System.Convert.ToSingle(scaleDefaults["delay"]);
			else delay = System.Convert.ToSingle(args["delay"]);
		
		if (args["transition"] == null)	transition = (string)scaleDefaults["transition"];
			else transition = (string)args["transition"]; 
		
		// The transition name must be a key in TRANSITIONS whose value is this delegate type. An
		// unknown name yields null, and the first CURRENT call would throw.
		CURRENT = (System.Func<float, float, float, float>)TRANSITIONS[transition];
		
		thisTransform = gameObject.transform;
		
		#region args
		// A whole scale or amount vector takes priority over separate x, y and z values. A missing
		// axis defaults to 1 for by, which leaves it unchanged when multiplied, to 0 for add, and
		// to the current axis otherwise. For example, to with only x=2 on scale (1,3,1) aims at
		// (2,3,1).
		if (args["scale"] != null) amount = (Vector3)args["scale"];
		else if (args["amount"] != null) amount = (Vector3)args["amount"];
		else {
			if (args["x"] == null) if (method == "by") amount.x = 1f; else if (method == "add") amount.x = 0f; else amount.x = thisTransform.localScale.x;
			else amount.x = System.Convert.ToSingle(args["x"]);
			
			if (args["y"] == null) if (method == "by") amount.y = 1f; else if (method == "add") amount.y = 0f; else amount.y = thisTransform.localScale.y;
			else amount.y = System.Convert.ToSingle(args["y"]);
			
			if (args["z"] == null) if (method == "by") amount.z = 1f; else if (method == "add") amount.z = 0f; else amount.z = thisTransform.localScale.z;
			else amount.z = System.Convert.ToSingle(args["z"]);
		}
		#endregion
		
		startScale = thisTransform.localScale;
		
		switch (method) {
			
		#region to
		case "to":
			fromV3 = thisTransform.localScale;
			toV3 = amount;
			break;
			
		#endregion
		
		#region from
		// from jumps the object to amount at once and tweens back to the scale it had, so fromV3
		// ends up equal to amount.
		case "from":
			toV3 = thisTransform.localScale;
			thisTransform.localScale = amount;
			fromV3 = thisTransform.localScale;
			break;
		#endregion
		
		#region by
		case "by":
			fromV3 = thisTransform.localScale;
			// Each axis is multiplied separately: by (2,2,2) on scale (1,3,1) gives toV3 (2,6,2).
			toV3 = new Vector3(thisTransform.localScale.x*amount.x, thisTransform.localScale.y*amount.y, thisTransform.localScale.z*amount.z);
			break;
		#endregion
		
		#region add
		case "add":
			fromV3 = thisTransform.localScale;
			// Each axis is offset separately: add (1,0,0) on scale (1,3,1) gives toV3 (2,3,1).
			toV3 = new Vector3(thisTransform.localScale.x+amount.x, thisTransform.localScale.y+amount.y, thisTransform.localScale.z+amount.z);
			break;
		#endregion
		}
		
		#region Wait
		// The from jump is already applied, so it stays visible throughout the delay.
		if (delay > 0f) yield return new WaitForSeconds (delay);
		#endregion
		
		inProgress = true;
		tweenStart (args);
		
		switch (method) {
			
		#region to
		case "to":
			float percentage = 0;
			// percentage grows by deltaTime/time each frame. With time 2 at 60 fps that is about
			// 0.0083 per frame, roughly 120 frames. The first frame eases at 0.
			while (percentage < 1.0f) {
				thisTransform.localScale = new Vector3(CURRENT(fromV3.x, toV3.x, percentage), CURRENT(fromV3.y, toV3.y, percentage), CURRENT(fromV3.z, toV3.z, percentage));
				tweenUpdate (args);
				yield return null;
				percentage += Time.deltaTime * (1.0f / time);
			}
			// The loop exits once percentage passes 1 without ever easing at exactly 1, so this
			// snap makes the final scale exactly toV3.
			thisTransform.localScale = toV3;
			break;
		#endregion
		
		#region from
		case "from":
			thisTransform.localScale = toV3;
			percentage = 0;
			while (percentage < 1.0f) {
				thisTransform.localScale = new Vector3(CURRENT(fromV3.x, toV3.x, percentage), CURRENT(fromV3.y, toV3.y, percentage), CURRENT(fromV3.z, toV3.z, percentage));
				tweenUpdate (args);
				yield return null;
				percentage += Time.deltaTime * (1.0f / time);
			}
			thisTransform.localScale = toV3;
			break;
		#endregion
		
		#region by
		case "by":
			percentage = 0;
			while (percentage < 1.0f) {
				thisTransform.localScale = new Vector3(CURRENT(fromV3.x, toV3.x, percentage), CURRENT(fromV3.y, toV3.y, percentage), CURRENT(fromV3.z, toV3.z, percentage));
				tweenUpdate (args);
				yield return null;
				percentage += Time.deltaTime * (1.0f / time);
			}
			thisTransform.localScale = toV3;
			break;
		#endregion
		
		#region add
		case "add":
			percentage = 0;
			while (percentage < 1.0f) {
				thisTransform.localScale = new Vector3(CURRENT(fromV3.x, toV3.x, percentage), CURRENT(fromV3.y, toV3.y, percentage), CURRENT(fromV3.z, toV3.z, percentage));
				tweenUpdate (args);
				yield return null;
				percentage += Time.deltaTime * (1.0f / time);
			}
			thisTransform.localScale = toV3;
		break;
		#endregion
		}
		
		#region Finish
		tweenComplete (args);
		
		// A missing or unrecognised loopType destroys this component once the tween finishes.
		switch (args["loopType"] as string) {
			case "loop":
				// Restoring startScale makes every loop pass begin from the original scale. A by 2
				// loop therefore repeats the same doubling instead of compounding it.
				thisTransform.localScale = startScale;
				if (method == "to") scaleTo (gameObject, args);
				else if (method == "from") scaleFrom (gameObject, args);
				else if (method == "add") scaleAdd (gameObject, args);
				else if (method == "by") scaleBy (gameObject, args);
			break;
			
			case "pingPong":
				// For pingPong, to, from and by all tween back to fromV3 with scaleTo, and add
				// negates its step so the next pass undoes it: (1,0,0) is followed by (-1,0,0).
				if (method == "to") {
					args["scale"] = fromV3;
					scaleTo (gameObject, args);
				} else if (method == "from") {
					args["scale"] = fromV3;
					scaleTo (gameObject, args);
				} else if (method == "add") {
					amount *= -1;
					args["scale"] = amount;
					scaleAdd (gameObject, args);
				} else if (method == "by") {
					amount = fromV3;
					args["scale"] = amount;
					scaleTo (gameObject, args);
				}
				break;
			
			default:	
				Object.Destroy (this);
				break;
		}
		#endregion
	}
}
