using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Level
{
	static hero_ball hero => find("hero").GetComponent<hero_ball>();

	static string text(string name) => find(name).GetComponent<TextMesh>().text;

	[Fact]
	public void arrows_push_the_hero_along_x_and_z()
	{
		Program.play("1 right up");
		Vector3 position = hero.transform.position;
		Assert.InRange(position.x, 2.0f, 2.2f);
		Assert.Equal(position.x, position.z, 3);
		Assert.Equal(position, hero_ball.player_coordinates);
	}

	[Fact]
	public void a_text_trigger_shows_its_line_once_until_it_clears()
	{
		place("hero", 3, 0, 0);
		Program.play("0.1");
		Assert.Equal("I... I need to find my friends and leave this place!", text("bubble"));
		Program.play("8");
		Assert.Equal("", text("bubble"));
		place("hero", 0, 0, 0);
		Program.play("0.1");
		place("hero", 3, 0, 0);
		Program.play("0.1");
		Assert.Equal("", text("bubble"));
		text_updater other = new GameObject("text 12").AddComponent<text_updater>();
		other.id = 12;
		Program.play("0.02");
		Assert.Equal("I am captured!11 Oh noes!1!!!1", other.display_text);
	}

	[Fact]
	public void the_view_counts_whole_seconds_and_the_alarm_clears_in_view()
	{
		place("hero", 10, 0, 0);
		Program.play("2.6");
		Assert.True(hero_ball.alarm_on);
		Assert.Equal(3, hero_ball.time_elapsed);
		Program.play("3.5");
		Assert.True(hero.seen);
		Assert.False(hero_ball.alarm_on);
		place("hero", 0, 0, 0);
		Program.play("1");
		place("hero", 10, 0, 0);
		Program.play("5");
		Assert.True(hero_ball.alarm_on);
		Program.play("1.1");
		Assert.False(hero_ball.alarm_on);
	}

	[Fact]
	public void alarm_lights_spin_while_the_alarm_is_on()
	{
		hero_ball.alarm_on = true;
		Program.play("1");
		Assert.True(find("alarm lights").renderer.enabled);
		Assert.True(find("red light").GetComponent<Light>().enabled);
		Assert.Equal(10, find("alarm lights").transform.localEulerAngles.y, 2);
		hero_ball.alarm_on = false;
		Program.play("0.02");
		Assert.False(find("alarm lights").renderer.enabled);
		Assert.False(find("red light").GetComponent<Light>().enabled);
	}

	[Fact]
	public void the_alarm_door_rises_and_returns()
	{
		hero_ball.alarm_on = true;
		Program.play("1");
		Assert.Equal(4, find("alarm door").transform.position.y, 3);
		hero_ball.alarm_on = false;
		Program.play("1");
		Assert.Equal(1, find("alarm door").transform.position.y, 3);
	}

	[Fact]
	public void spikes_leave_remains_and_respawn_once_at_the_checkpoint()
	{
		place("hero", 6, 0, 0);
		Program.play("0.1");
		place("hero", 14, 0, 0);
		Program.play("0.5");
		Assert.Equal(1, count("remains(Clone)"));
		Assert.False(hero.renderer.enabled);
		Assert.Equal(0, hero.move_speed);
		Program.play("0.6");
		Assert.Equal(new Vector3(6, 0, 0), hero.transform.position);
		Assert.True(hero.renderer.enabled);
		Assert.Equal(650, hero.move_speed);
		Assert.Equal(2, hero.rigidbody.mass);
		Assert.Equal(0.05f, hero.rigidbody.drag);
		Assert.Equal(1, count("remains(Clone)"));
		Program.play("2");
		Assert.Equal(0, count("remains(Clone)"));
	}

	[Fact]
	public void the_checkpoint_lights_until_ten_seconds_after_the_hero_leaves()
	{
		place("hero", 6, 0, 0);
		Program.play("0.1");
		Assert.Equal("lit", find("checkpoint").renderer.material.name);
		place("hero", 0, 0, 0);
		Program.play("9.9");
		Assert.Equal("lit", find("checkpoint").renderer.material.name);
		Program.play("0.2");
		Assert.Equal("blank", find("checkpoint").renderer.material.name);
	}

	[Fact]
	public void the_big_button_is_pressed_by_the_hero()
	{
		place("hero", 18, 0, 0);
		Program.play("0.1");
		Assert.True(button_large.button_pressed);
		Assert.Equal("lit", find("button").renderer.material.name);
	}

	[Fact]
	public void the_button_door_goes_down()
	{
		button_large.button_pressed = true;
		Program.play("3");
		Assert.InRange(find("button door").transform.position.y, -2f, -1.9f);
	}

	[Fact]
	public void friends_roll_and_talk_once_the_button_is_pressed()
	{
		Program.play("0.5");
		Assert.Equal(20, find("friend 1").transform.position.x);
		button_large.button_pressed = true;
		Program.play("1");
		for (int i = 1; i <= 2; i++)
		{
			ball_friendly friend = find("friend " + i).GetComponent<ball_friendly>();
			Assert.InRange(friend.move_force, 2, 5);
			Assert.InRange(friend.transform.position.x - 20, friend.move_force * 0.45f, friend.move_force * 0.5f);
			Assert.NotEmpty(friend.actual_text);
			Assert.Equal(friend.actual_text, text("friend text " + i));
		}
	}

	[Fact]
	public void leaving_the_level_end_shows_the_escape_and_sends_the_stats_once()
	{
		for (int exit = 0; exit < 2; exit++)
		{
			place("hero", 24, 0, 0);
			Program.play("0.1");
			place("hero", 26, 0, 0);
			Program.play("0.1");
		}
		Assert.Equal("You and your friends escaped!\n\nYou were seen for 0 seconds.\n\nPlay Again? Press space.", text("highscore"));
		Assert.True(find("highscore").renderer.enabled);
		Assert.False(hero.renderer.enabled);
		Assert.Equal(1, logged("ExternalCall kongregate.stats.submit(level_ended, 1)"));
		Assert.Equal(1, logged("ExternalCall kongregate.stats.submit(time_spent_seen, 0)"));
	}

	[Fact]
	public void space_restarts_after_the_level_end_and_r_at_any_time()
	{
		hero_ball first = hero;
		Program.play("0.1 space");
		Assert.Same(first, hero);
		hero_ball.text_bubble = "seen";
		hero_ball.alarm_on = true;
		hero_ball.time_elapsed = 5;
		button_large.button_pressed = true;
		Program.play("0.02 r");
		Assert.NotSame(first, hero);
		Program.play("0.3");
		Assert.Equal("", hero_ball.text_bubble);
		Assert.False(hero_ball.alarm_on);
		Assert.Equal(0, hero_ball.time_elapsed);
		Assert.False(button_large.button_pressed);
		Assert.Equal(20, find("friend 1").transform.position.x);
		hero_ball second = hero;
		second.end_level();
		Program.play("0.02 space");
		Assert.NotSame(second, hero);
	}

	[Fact]
	public void the_rotating_guard_turns_a_quarter_every_rotation_delay()
	{
		Program.play("1");
		Assert.Equal(90, find("rotating guard").transform.localEulerAngles.y, 3);
		Program.play("2");
		Assert.Equal(180, find("rotating guard").transform.localEulerAngles.y, 3);
	}

	[Fact]
	public void the_spinning_guard_turns_in_degrees_per_second()
	{
		float start = find("spinning guard").transform.localEulerAngles.y;
		Program.play("1");
		Assert.Equal(start + 50, find("spinning guard").transform.localEulerAngles.y, 2);
	}

	[Fact]
	public void a_guard_in_the_enemy_spikes_dies_and_leaves_remains()
	{
		place("guard over spikes", 4, 0, -6);
		Program.play("0.02");
		Assert.Null(find("guard over spikes"));
		Assert.Equal(new Vector3(4, 0, -6), find("remains(Clone)").transform.position);
	}

	[Fact]
	public void ice_moves_and_wraps_at_minus_sixty()
	{
		place("ice", 0, -1, -10);
		Program.play("1");
		Assert.Equal(-20, find("ice").transform.position.x, 3);
		place("ice", -59.9f, -1, -10);
		Program.play("0.02");
		Assert.Equal(60, find("ice").transform.position.x);
	}

	[Fact]
	public void the_sign_faces_its_target_every_frame()
	{
		place("camera", 2, 1, 5);
		Program.play("0.02");
		Assert.Equal(Vector3.zero, find("sign").transform.localEulerAngles);
		place("camera", 10, 1, -3);
		Program.play("0.02");
		Assert.Equal(90, find("sign").transform.localEulerAngles.y, 3);
	}

	[Fact]
	public void self_destruct_hides_for_its_start_delay_then_goes()
	{
		GameObject remains = (GameObject)Object.Instantiate(hero.remains, Vector3.zero, Quaternion.identity);
		remains.GetComponent<self_destruct>().start_delay = 0.5f;
		Program.play("0.1");
		Assert.False(remains.renderer.enabled);
		Program.play("0.5");
		Assert.True(remains.renderer.enabled);
		Program.play("3");
		Assert.DoesNotContain(remains, Scene.objects);
	}

	[Fact]
	public void music_spawns_once_follows_the_hero_and_m_toggles_once_per_lock()
	{
		Program.play("1.1");
		GameObject music = find("music(Clone)");
		place("hero", 5, 0, 0);
		Program.play("0.3 m");
		Assert.Equal(new Vector3(5, 0, 0), music.transform.position);
		Assert.Equal(0, music.GetComponent<AudioSource>().volume);
		Program.play("0.1");
		Program.play("0.02 m");
		Assert.Equal(1, music.GetComponent<AudioSource>().volume);
		Program.play("0.02 r");
		Program.play("1.5");
		Assert.Same(music, find("music(Clone)"));
		Assert.Equal(1, count("music(Clone)"));
	}

	[Fact]
	public void kongregate_connects_once_and_rejects_an_id_that_is_not_a_number()
	{
		Program.play("0.2");
		KongregateAPI api = find("KongregateAPI(Clone)").GetComponent<KongregateAPI>();
		Assert.Contains(Scene.log, line => line.Contains("initAPI('KongregateAPI(Clone)', 'OnKongregateAPILoaded')"));
		Program.play("0.02 page:seven|ann|tok");
		Assert.Contains(Scene.log, line => line.StartsWith("FormatException"));
		Assert.Equal(0, api.userId);
		Program.play("0.02 page:7|ann|tok");
		Assert.Equal(7, api.userId);
		Assert.Equal("ann", KongregateAPI.username);
		Assert.Equal("tok", api.gameAuthToken);
		Assert.Contains("Connected!", GUILayout.drawn);
		Program.play("0.02 r");
		Program.play("0.5");
		Assert.Equal(1, count("KongregateAPI(Clone)"));
	}

	[Fact]
	public void the_stats_panel_stops_at_zero_and_submits_the_typed_stat()
	{
		Program.play("0.2");
		Assert.Contains("Not Connected", GUILayout.drawn);
		Program.play("0.02 click:-");
		Program.play("0.02 click:+");
		Program.play("0.02 type:coins click:sumbit");
		Assert.Equal(1, logged("ExternalCall kongregate.stats.submit(coins, 1)"));
	}

	[Fact]
	public void the_marker_draws_its_icon()
	{
		place("marker", 1, 2, 3);
		Program.play("0.02");
		Assert.Equal(new[] { "gizmo.png at (1.00, 2.00, 3.00)" }, Gizmos.drawn);
	}
}
