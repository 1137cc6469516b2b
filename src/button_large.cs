using UnityEngine;

[System.Serializable]
public class button_large: MonoBehaviour
{
	public GameObject button_display;

	public Material color_normal;

	public Material color_activated;

	/// <summary>
	/// Static, so one press is seen by every friend and door. Cleared when the level loads.
	/// </summary>
	public static bool button_pressed;

	public virtual void Start ()
	{
		button_large.button_pressed = false;
	}

	public virtual void Update ()
	{
	}

	public virtual void OnTriggerEnter (Collider other)
	{
		if (other.CompareTag("hero")) 
		{
			this.button_display.renderer.material = this.color_activated;
			button_large.button_pressed = true;
		}
	}

	public virtual void Main ()
	{
	}

}
