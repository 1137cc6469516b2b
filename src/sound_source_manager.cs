/*
 * Main waits sound_delay seconds, then spawns the sound_source prefab here unless an existing
 * source has already set sound_active.
 */
using UnityEngine;
using System.Collections;

public class sound_source_manager : MonoBehaviour{
	public static int sound_active;
	public GameObject sound_source;
	public float sound_delay = 1.0f;
	
	public IEnumerator Main (){
		yield return new WaitForSeconds(sound_delay);
		if(sound_active == 0){
			Object.Instantiate (sound_source, transform.position, Quaternion.identity);
		}
	}
}
