/*
 * Switches a display object to the activated material when the hero enters, and back to the normal
 * material ten seconds after the hero leaves.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class checkpoint: MonoBehaviour
{
	public GameObject s_display;

	public Material color_normal;

	public Material color_activated;

	public virtual void Update ()
	{
	}

	public virtual void OnTriggerEnter (Collider other)
	{
		if (other.CompareTag("hero")) 
		{
			this.s_display.renderer.material = this.color_activated;
		}
	}

	/// <summary>
	/// Unity runs an IEnumerator OnTriggerExit as a coroutine, so the ten-second wait does not
	/// block the frame.
	/// </summary>
	public virtual IEnumerator OnTriggerExit (Collider other)
	{
		if (other.CompareTag("hero")) 
		{
			// Entering again during the wait does not cancel it, so the revert still happens when
			// the wait ends.
			yield return new WaitForSeconds(10f);
			this.s_display.renderer.material = this.color_normal;
		}
	}

	public virtual void Main ()
	{
	}

}
