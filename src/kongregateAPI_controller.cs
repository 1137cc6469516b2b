using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class kongregateAPI_controller: MonoBehaviour
{
	public static bool api_active;

	public GameObject api_object;

	public virtual void Update ()
	{
	}

	public virtual IEnumerator Main ()
	{
		// Waits so an existing API object's Update can set api_active first. Otherwise a new one
		// is spawned here.
		yield return new WaitForSeconds(0.1f);
		if (!kongregateAPI_controller.api_active) 
		{
			Instantiate(this.api_object, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), Quaternion.identity);
		}
	}

}
