/*
 * Main waits time_delay seconds and then destroys the game object. A start_delay of at least 0.1
 * seconds first hides the renderer for that extra wait.
 */
using UnityEngine;
using System.Collections;

public class self_destruct : MonoBehaviour{
	public float time_delay = 3.0f;
	public float start_delay = 0.0f;
	
	public IEnumerator Main (){
		if(start_delay >= 0.1f){
			this.renderer.enabled = false;
			yield return new WaitForSeconds (start_delay);
			this.renderer.enabled = true;
		}
		yield return new WaitForSeconds (time_delay);
		Destroy(gameObject);
	}	
}
