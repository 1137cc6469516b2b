/*
 * Sends die to any collider tagged guard that enters this trigger, ignoring objects without a
 * receiver.
 */
using UnityEngine;

public class killzone_enemy : MonoBehaviour{
	
	public void Update (){}
	
	public void OnTriggerEnter ( Collider other  ){
		if(other.CompareTag("guard")){
			other.collider.SendMessage("die", 0, SendMessageOptions.DontRequireReceiver);
		}
	}
}
