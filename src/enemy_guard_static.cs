/*
 * Guard whose die method spawns the remains object at the guard's position and rotation, then
 * destroys the guard.
 */
using UnityEngine;

[System.Serializable]
public class enemy_guard_static: MonoBehaviour
{
	public GameObject remains;

	public virtual void Update ()
	{
	}

	public virtual void OnTriggerEnter (Collider other)
	{
		if (other.CompareTag("killzone_enemy")) 
		{
		}
	}

	public virtual void die ()
	{
		Instantiate(this.remains, this.transform.position, this.transform.rotation);
		Destroy(this.gameObject);
	}

	public virtual void Main ()
	{
	}

}
