/*
 * The first time an object tagged hero enters this trigger, the line of dialogue chosen by id is
 * shown in hero_ball.text_bubble and cleared eight seconds later.
 */
using UnityEngine;
using System.Collections;

public class text_updater : MonoBehaviour{
	public int id;
	public string display_text = "I am captured!11 Oh noes!1!!!1";
	public bool text_activated;
	public void Start (){
		// Only ids 1 to 11 replace display_text. Any other id keeps the inspector or default
		// value.
		if(id == 1){
			display_text = "Where am I? I don't want to be here!";
		}else if(id == 2){
			display_text = "A crack in the wall! I can escape!";
		}else if(id == 3){
			display_text = "Who's holding me here? And why?";
		}else if(id == 4){
			display_text = "Another Cuboid! If he sees me," + "\n" + "the alarm will surely sound.";
		}else if(id == 5){
			display_text = "Maybe I can shove him down into those spikes.";
		}else if(id == 6){
			display_text = "An evil Cuboid!" + "\n" + "He's looking the wrong way, I must be lucky.";
		}else if(id == 7){
			display_text = "Another guard! But... he's too high up!" + "\n" + "I need to sneak past.";
		}else if(id == 8){
			display_text = "My friends! There they are!";
		}else if(id == 9){
			display_text = "These alarm-lights go on if I am seen!" + "\n" + "But if I hide long enough, they go out again.";
		}else if(id == 10){
			display_text = "No... no no no! What have they done? ... NO!";	
		}else if(id == 11){
			display_text = "I... I need to find my friends and leave this place!";	
		}
	}
	public void Update (){}
	
	public void OnTriggerEnter ( Collider other  ){
		// text_activated is never reset, so each trigger shows its text only once per instance.
		if(text_activated){
			return;
		}
		if(other.CompareTag("hero")){
			if(text_activated){
				return;
			}
			text_activated = true;
			hero_ball.text_bubble = display_text;
			StartCoroutine(delete_text());
		}
	}
	
	public IEnumerator delete_text (){
		yield return new WaitForSeconds(8.0f);
		// The bubble is cleared without checking its contents, so text set by another trigger
		// within these eight seconds is wiped too.
		hero_ball.text_bubble = "";
	}
}
