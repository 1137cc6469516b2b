/*
 * Turns the object every frame to face the assigned target's position.
 */
using UnityEngine;

public class look_at_camera : MonoBehaviour{
	public GameObject look_at_target;
	
	public void Update (){
		transform.LookAt(look_at_target.transform.position);
	}
}
