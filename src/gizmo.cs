/*
 * Draws the icon "gizmo.png" at the object's position in the editor Scene view.
 */
using UnityEngine;

[System.Serializable]
public class gizmo: MonoBehaviour
{
	public virtual void OnDrawGizmos ()
	{
		Gizmos.DrawIcon(this.transform.position, "gizmo.png");
	}

	public virtual void Main ()
	{
	}

}
