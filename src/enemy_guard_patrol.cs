/*
 * Component whose Update and Main are empty, so it does nothing at run time.
 */
using UnityEngine;

[System.Serializable]
public class enemy_guard_patrol: MonoBehaviour
{
	public virtual void Update ()
	{
	}

	public virtual void Main ()
	{
	}

}
