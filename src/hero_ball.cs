/*
 * The player ball. It turns input into forces, respawns at the last checkpoint after touching a
 * killzone, raises the shared alarm when it enters a "view" trigger, counts the seconds it is
 * seen, and ends the level when it leaves the level_end trigger. The static fields alarm_on and
 * text_bubble are shared with other scripts (alarm and door_alarm read alarm_on) and keep their
 * values through Application.LoadLevel, which is why Start resets them. The respawn and
 * alarm_procedure coroutines each check a bool, so only one copy of each runs at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class hero_ball: MonoBehaviour
{
	public int move_speed = 225;

	public float respawn_delay = 1f;

	public Vector3 respawn_point;
	/// <summary>
	/// Shared text that Update copies into text_display every frame.
	/// </summary>
	public static string text_bubble = string.Empty;

	public static bool alarm_on;

	public hud_text_object text_display;

	public float time_display;

	public float alarm_time = 6f;

	public hud_text_object highscore_object;

	public bool level_complete;

	public GameObject remains;

	public static Vector3 player_coordinates = new Vector3(0, 0, 0);

	/// <summary>
	/// Seconds counted while seen is true.
	/// </summary>
	float time_counter = 0;

	public static int time_elapsed = 0;

	public bool seen;

	public bool call_sent;

	public bool respawn_started;

	public bool alarm_started;

	public virtual IEnumerator Start ()
	{
		highscore_object.renderer.enabled = false;
		// The statics and call_sent are reset after this 0.2 s wait, not immediately.
		yield return new WaitForSeconds(0.2f);
		time_elapsed = 0;
		time_counter = 0;
		text_bubble = string.Empty;
		alarm_on = false;
		call_sent = false;
		rigidbody.freezeRotation = false;
		renderer.enabled = true;
	}

	public virtual void FixedUpdate ()
	{
		// seen is set when the ball enters or stays in a view trigger and cleared when it leaves,
		// so time is counted only while it is watched.
		if ( ! seen ) return;
		time_counter += Time.deltaTime;
		// The result is time_counter rounded to the nearest whole number; the added 0.5 is removed
		// by the truncating cast. For example, 2.4 gives 2 and 2.6 gives 3.
		time_elapsed = (int) ( Mathf.Round(time_counter) + 0.5f ) ;
	}

	public virtual void Update ()
	{
		player_coordinates = this.transform.position;
		// Vertical input pushes along Z and horizontal input along X. For example, full input at
		// 225 with a 0.02 s frame gives a force of 4.5.
		float moveVertical = (Input.GetAxis("Vertical") * this.move_speed);
		moveVertical *= Time.deltaTime;
		this.rigidbody.AddForce(0, 0, moveVertical);
		float moveHorizontal = (Input.GetAxis("Horizontal") * this.move_speed);
		moveHorizontal *= Time.deltaTime;
		this.rigidbody.AddForce(moveHorizontal, 0, 0);
		// alarm_procedure is asked for every frame while the alarm is on, but only one runs. It clears
		// the alarm alarm_time seconds after it was raised, even if the hero is still in view.
		if (hero_ball.alarm_on) 
		{
			StartCoroutine(alarm_procedure());
		}
		this.text_display.display_text = hero_ball.text_bubble;
		// Space reloads "level_base" only after end_level has run, while R reloads it at any time.
		if (Input.GetKey(KeyCode.Space) && level_complete) 
		{
			Application.LoadLevel("level_base");
		}
		if (Input.GetKey(KeyCode.R)) 
		{
			Application.LoadLevel("level_base");
		}
	}

	public virtual void OnTriggerEnter (Collider other)
	{
		if (other.CompareTag("respawn_point")) 
		{
			// The respawn position is that of the last respawn_point trigger entered, and it stays
			// the zero vector until one is entered.
			this.respawn_point = other.transform.position;
		}
		else
		{
			if (other.CompareTag("guard")) 
			{
				return;
			}
			if (other.CompareTag("killzone")) 
			{
				// OnTriggerStay also starts respawn on each step inside a killzone, and
				// respawn_started discards those repeats.
				StartCoroutine(respawn());
			}
			else
			{
				if (other.CompareTag("view")) 
				{
					seen = true;
					alarm_on = true;
				}
				else
				{
					if (other.CompareTag("text_updater")) 
					{
						return;
					}
					if (other.CompareTag("level_end")) 
					{
					}
				}
			}
		}
	}

	public virtual void OnTriggerExit (Collider other)
	{
		if (other.CompareTag("view")) 
		{
			seen = false;
			if (hero_ball.alarm_on) 
			{
				// Leaving the view stops the timer, but the alarm still clears only when
				// alarm_procedure finishes.
				StartCoroutine(alarm_procedure());
			}
		}
		else
		{
			if (other.CompareTag("level_end")) 
			{
				// The level ends when the ball exits the level_end trigger.
				end_level();
			}
		}
	}

	public virtual void OnTriggerStay (Collider other)
	{
		if (other.CompareTag("killzone")) 
		{
			StartCoroutine(respawn());
		}
		else
		{
			if (other.CompareTag("view")) 
			{
				this.seen = true;
			}
		}
	}

	public virtual void end_level ()
	{
		level_complete = true;
		highscore_object.renderer.enabled = true;
		highscore_object.display_text = "You and your friends escaped!" + "\n\n" + "You were seen for " + hero_ball.time_elapsed + " seconds." + "\n\n" + "Play Again? Press space.";
		// The ball becomes heavy, high-drag, motionless and hidden, which effectively stops play
		// until a reload.
		this.rigidbody.freezeRotation = true;
		this.move_speed = 0;
		this.rigidbody.mass = 300;
		this.rigidbody.drag = 50;
		this.renderer.enabled = false;
		// call_sent limits the stat submission to once per level, even if the exit trigger fires
		// again. Start clears it on the next load.
		if (!call_sent) {
            Application.ExternalCall("kongregate.stats.submit", new object [] { "level_ended", 1 } );
            Application.ExternalCall("kongregate.stats.submit", new object [] { "time_spent_seen", hero_ball.time_elapsed } );
            call_sent = true;
        }
	}

	public virtual IEnumerator respawn ()
	{
		if (this.respawn_started) 
		{
			yield break;
		}
		this.respawn_started = true;
		// While respawning, the ball is frozen and hidden, and it leaves a remains object behind.
		this.rigidbody.freezeRotation = true;
		this.move_speed = 0;
		this.rigidbody.mass = 500;
		this.rigidbody.drag = 50;
		Instantiate(this.remains, this.transform.position, this.transform.rotation);
		this.renderer.enabled = false;
		yield return new WaitForSeconds(this.respawn_delay);
		// The ball reappears at respawn_point after respawn_delay (1 s by default).
		this.transform.position = this.respawn_point;
		this.renderer.enabled = true;
		this.rigidbody.freezeRotation = false;
		// These fixed values (speed 650, mass 2, drag 0.05) replace whatever the ball had before,
		// so the speed after a respawn differs from the default of 225.
		this.move_speed = 650;
		this.rigidbody.mass = 2;
		this.rigidbody.drag = 0.05f;
		this.respawn_started = false;
	}

	public virtual IEnumerator alarm_procedure ()
	{
		if (this.alarm_started) 
		{
			yield break;
		}
		this.alarm_started = true;
		// If the alarm is still raised after this run clears it, Update starts a new cycle.
		yield return new WaitForSeconds(this.alarm_time);
		hero_ball.alarm_on = false;
		this.alarm_started = false;
	}

	public virtual void Main ()
	{
	}

}
