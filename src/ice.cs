/*
 * Moves the object along its local x axis each frame and wraps it to world x 60 once it reaches
 * -60.
 */
using UnityEngine;

public class ice : MonoBehaviour{
	public float move_speed = 20.0f;
	
	public void Update (){
		transform.Translate(move_speed * Time.deltaTime, 0, 0);
		if(transform.position.x <= -60f){
			Vector3 pos;
			pos = transform.position;
			pos.x = 60;
			transform.position = pos;
		}
	}
}
