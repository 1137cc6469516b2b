/*
 * Spins the object continuously. Each field is in degrees per second around its axis, and scaling
 * by deltaTime keeps the speed independent of frame rate.
 */
using UnityEngine;

[System.Serializable]
public class guard_spin: MonoBehaviour
{
	public float rotation_speed_x;

	public float rotation_speed_y = 50f;

	public float rotation_speed_z;

	public virtual void Update ()
	{
		this.transform.Rotate(this.rotation_speed_x * Time.deltaTime, this.rotation_speed_y * Time.deltaTime, this.rotation_speed_z * Time.deltaTime);
	}

	public virtual void Main ()
	{
	}

}
