/*
 * A door that moves three units below its start position once button_large.button_pressed is set.
 */
using UnityEngine;

[System.Serializable]
public class door_button: MonoBehaviour
{
	public float start_position_x;

	public float start_position_y;

	public float start_position_z;

	public float move_time = 0.75f;

	public virtual void Start ()
	{
		this.start_position_x = this.transform.localPosition.x;
		this.start_position_y = this.transform.localPosition.y;
		this.start_position_z = this.transform.localPosition.z;
	}

	public virtual void Update ()
	{
		if (button_large.button_pressed) 
		{
			// The flag stays set, so MoveTo is called again every frame with the same target.
			iTween.MoveTo(this.gameObject, new Vector3(this.start_position_x, this.start_position_y - 3, this.start_position_z), this.move_time);
		}
	}

	public virtual void Main ()
	{
	}

}
