/*
 * Turns the guard 90 degrees around Y over rotation_time, then waits rotation_delay before the
 * next turn, and repeats this for as long as it runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class enemy_guard_rotate: MonoBehaviour
{
	public float rotation_delay = 2f;

	public float rotation_time = 0.5f;

	public bool rotation_started;

	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
		// A new coroutine starts every frame, and rotation_started makes every extra one exit at
		// once.
		StartCoroutine(rotate());
	}

	public virtual IEnumerator rotate ()
	{
		if (this.rotation_started) 
		{
			yield break;
		}
		this.rotation_started = true;
		// For example, y 90 turns to 180 over 0.5 s, and the next turn begins 2 s after this one
		// started.
		iTween.RotateTo(this.gameObject, new Vector3(0, this.transform.localEulerAngles.y + 90, 0), this.rotation_time);
		yield return new WaitForSeconds(this.rotation_delay);
		this.rotation_started = false;
	}

	public virtual void Main ()
	{
	}

}
