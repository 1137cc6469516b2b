using System.Linq;
using UnityEngine;

// level_base as the start loads it, with the game's statics as a new run has them.
public abstract class Level
{
	protected Level()
	{
		hero_ball.alarm_on = false;
		hero_ball.text_bubble = string.Empty;
		hero_ball.time_elapsed = 0;
		kongregateAPI_controller.api_active = false;
		sound_source_manager.sound_active = 0;
		sound_source.music_on = true;
		Program.start();
		// Past hero_ball.Start, which clears the statics 0.2 s after the load.
		Program.play("0.3");
	}

	protected static GameObject find(string name) => GameObject.Find(name);

	protected static void place(string name, float x, float y, float z) => find(name).transform.position = new Vector3(x, y, z);

	protected static int count(string name) => Scene.objects.Count(o => o.name == name);

	protected static int logged(string line) => Scene.log.Count(l => l == line);
}
