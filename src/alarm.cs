/*
 * Shows the spinning light object and turns on the red light while hero_ball.alarm_on is set, and
 * hides both otherwise. It polls the flag every frame.
 */
using UnityEngine;

[System.Serializable]
public class alarm: MonoBehaviour
{
	public GameObject lights;

	public float rotation_speed = 10f;

	public Light red_light;

	public virtual void Start ()
	{
		this.lights.renderer.enabled = false;
		this.red_light.enabled = false;
	}

	public virtual void Update ()
	{
		if (!hero_ball.alarm_on) 
		{
			this.alarm_off();
		}
		else
		{
			if (hero_ball.alarm_on) 
			{
				this.alarm_on();
			}
		}
	}

	public virtual void alarm_on ()
	{
		this.lights.renderer.enabled = true;
		this.red_light.enabled = true;
		// The spin is rotation_speed degrees per second around Y. At the default of 10 and 60 fps,
		// that is about 0.17 degrees per frame.
		this.lights.transform.Rotate(0, this.rotation_speed * Time.deltaTime, 0);
	}

	public virtual void alarm_off ()
	{
		this.lights.renderer.enabled = false;
		this.red_light.enabled = false;
	}

	public virtual void Main ()
	{
	}

}
