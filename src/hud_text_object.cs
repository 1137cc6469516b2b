/*
 * Copies display_text into its TextMesh every frame, so another script only has to set
 * display_text, and the shown text changes on the next Update.
 */
using UnityEngine;

[System.Serializable]
public class hud_text_object: MonoBehaviour
{
	public TextMesh text_object;

	public string display_text = string.Empty;

	public virtual void Update ()
	{
		this.text_object.text = this.display_text;
	}

	public virtual void Main ()
	{
		this.text_object.text = this.display_text;
	}

}
