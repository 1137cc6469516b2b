/*
 * A freed friend ball that waits for the shared button_large.button_pressed flag. Once the flag is
 * set, it pushes itself along +X every frame and writes a randomly chosen cheer to a HUD text.
 */
using UnityEngine;

[System.Serializable]
public class ball_friendly: MonoBehaviour
{
	public hud_text_object text_display;

	public string actual_text = string.Empty;

	public int move_force = 5;

	public virtual void Start ()
	{
		// The integer Random.Range excludes its upper bound, so the force is 2, 3, 4 or 5.
		this.move_force = Random.Range(2, 6);
		int line_number;
		// The result is 1 to 6, so each of the six lines is equally likely, and the ">= 6" branch
		// is reached only on 6.
		line_number = Random.Range(1, 7);
		if (line_number >= 6) 
		{
			this.actual_text = "I'm free! I'm free!";
		}
		else
		{
			if (line_number == 5) 
			{
				this.actual_text = "By Shakes-Sphere! We have been liberated!";
			}
			else
			{
				if (line_number == 4) 
				{
					this.actual_text = "Everyone! Let\'s roll!";
				}
				else
				{
					if (line_number == 3) 
					{
						this.actual_text = "No more being held by the evil Cuboids!";
					}
					else
					{
						if (line_number == 2) 
						{
							this.actual_text = "Huzzah! We\'re free!";
						}
						else
						{
							if (line_number == 1) 
							{
								this.actual_text = "It\'s incrediball! We\'re free!";
							}
						}
					}
				}
			}
		}
	}

	public virtual void Update ()
	{
		if (button_large.button_pressed) 
		{
			// The force is not scaled by deltaTime and is applied every frame the flag stays set.
			this.rigidbody.AddForce(this.move_force, 0, 0);
			// Friends that share one display overwrite each other, so the last one updated in a
			// frame wins.
			this.text_display.display_text = this.actual_text;
		}
	}

	public virtual void Main ()
	{
	}

}
