/*
 * Keeps a music source that survives scene loads at the player's position and sets
 * sound_source_manager.sound_active to show that one exists. The music is muted or unmuted through
 * the static music_on flag when M is held.
 */
using UnityEngine;
using System.Collections;

public class sound_source : MonoBehaviour{
	public static bool music_on = true;
	public AudioClip music_clip_01;
	bool recently_switched_sound_modes;
	
	public void Awake (){
		DontDestroyOnLoad(transform.gameObject);
	}
	
	public void Update (){
		sound_source_manager.sound_active = 1;
		transform.position = hero_ball.player_coordinates;
		if(Input.GetKey(KeyCode.M)){
			StartCoroutine(toggle_music());
		}
		if(music_on){
			audio.volume = 1.0f;
		}else if(!music_on){
			audio.volume = 0.0f;
		}
	}
	
	public IEnumerator toggle_music (){
		// Holding M starts this coroutine every frame. The 0.35 second lockout keeps a held key
		// from flipping music_on on every frame.
		if(recently_switched_sound_modes){
			yield break;
		}
		if(music_on){
			recently_switched_sound_modes = true;
			music_on = false;
			yield return new WaitForSeconds(0.35f);
			recently_switched_sound_modes = false;
		}else if(!music_on){
			recently_switched_sound_modes = true;
			music_on = true;
			yield return new WaitForSeconds(0.35f);
			recently_switched_sound_modes = false;
		}
	}
}
