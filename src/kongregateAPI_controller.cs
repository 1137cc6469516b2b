/*
 * After a 0.1 s wait, Main creates the api_object prefab unless api_active is already set.
 * KongregateAPI.Update sets that flag, so a copy that survived an earlier level prevents a second
 * one from being created.
 */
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
		yield return new WaitForSeconds(0.1f);
		if (!kongregateAPI_controller.api_active) 
		{
			// Instantiating the prefab names the new object with a "(Clone)" suffix, the name
			// KongregateAPI passes to the page for its callback.
			Instantiate(this.api_object, this.transform.position, Quaternion.identity);
		}
	}

}
