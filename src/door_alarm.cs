/*
 * A door that moves three units above its start position while hero_ball.alarm_on is set and moves
 * back once the flag clears. It polls the flag every frame and uses iTween for the motion.
 */
using UnityEngine;

[System.Serializable]
public class door_alarm: MonoBehaviour
{
	public float start_position_x;

	public float start_position_y;

	public float start_position_z;

	public int final_position;

	public float move_time = 0.75f;

	public bool door_closed;

	public virtual void Start ()
	{
		this.start_position_x = this.transform.localPosition.x;
		this.start_position_y = this.transform.localPosition.y;
		this.start_position_z = this.transform.localPosition.z;
	}

	public virtual void Update ()
	{
		if (!hero_ball.alarm_on) 
		{
			this.open_door();
		}
		else
		{
			if (hero_ball.alarm_on) 
			{
				this.close_door();
			}
		}
	}

	public virtual void close_door ()
	{
		// door_closed makes close_door and open_door act only when the state changes, so a tween
		// starts once per switch rather than every frame. Because the flag starts false, the
		// open_door calls made at startup do nothing.
		if (this.door_closed) 
		{
			return;
		}
		this.door_closed = true;
		// For example, a start y of 1 gives a target y of 4, reached over move_time (0.75 s by
		// default).
		iTween.MoveTo(this.gameObject, new Vector3(this.start_position_x, this.start_position_y + 3, this.start_position_z), this.move_time);
	}

	public virtual void open_door ()
	{
		if (!this.door_closed) 
		{
			return;
		}
		this.door_closed = false;
		iTween.MoveTo(this.gameObject, new Vector3(this.start_position_x, this.start_position_y, this.start_position_z), this.move_time);
	}

	public virtual void Main ()
	{
	}

}
