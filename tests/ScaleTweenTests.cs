/*
 * Tests iTween_old's scale tweens on a new box. Each test resets the static Scene, starts a tween
 * and steps fixed 0.02 s frames. It then checks the box's local scale, the iTween_old components
 * left on the box, or the state of the onComplete target.
 */
using System.Collections;
using UnityEngine;
using Xunit;

// The engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScaleTweenTests
{
	GameObject box;

	public ScaleTweenTests()
	{
		Scene.reset();
		this.box = new GameObject("box");
	}

	void run(float seconds)
	{
		// Rounding makes 0.5 s exactly 25 frames even when the float quotient lands just off 25.
		for (int frame = 0; frame < System.Math.Round(seconds / 0.02f); frame++)
			Scene.step(0.02f);
	}

	float scale_x => this.box.transform.localScale.x;

	[Theory]
	[InlineData("scaleTo", 2, 3)]
	[InlineData("scaleFrom", 2, 1)]
	[InlineData("scaleBy", 1.5f, 2)]
	[InlineData("scaleAdd", 2, 3)]
	public void each_method_tweens_x_and_keeps_the_missing_axes(string method, float halfway, float end)
	{
		// scaleTo and scaleFrom take 3 as the scale itself, while scaleBy multiplies 1 by 2 and
		// scaleAdd adds 2 to 1, giving ends 2 and 3.
		float amount = method == "scaleFrom" || method == "scaleTo" ? 3 : 2;
		typeof(iTween_old).GetMethod(method).Invoke(null, new object[] { this.box, new Hashtable { { "x", amount } } });
		run(0.5f);
		Assert.Equal(halfway, this.scale_x, 1);
		run(0.6f);
		Assert.Equal(new Vector3(end, 1, 1), this.box.transform.localScale);
		// After 1.1 s the default-length tween has ended and removed its own component.
		Assert.Empty(this.box.GetComponents<iTween_old>());
	}

	[Fact]
	public void a_delay_holds_the_start()
	{
		iTween_old.scaleTo(this.box, new Hashtable { { "x", 3f }, { "delay", 0.5f } });
		run(0.4f);
		Assert.Equal(1, this.scale_x);
		run(1.2f);
		Assert.Equal(3, this.scale_x);
	}

	[Theory]
	[InlineData("loop", 1.5f)]
	[InlineData("pingPong", 2.5f)]
	public void loops_restart_and_ping_pong_returns(string loop_type, float after_a_pass_and_a_quarter)
	{
		iTween_old.scaleTo(this.box, new Hashtable { { "x", 3f }, { "loopType", loop_type } });
		// 1.26 s is one pass plus a quarter, so loop restarts from 1 to 1.5, and pingPong heads
		// back from 3 to 2.5.
		run(1.26f);
		Assert.Equal(after_a_pass_and_a_quarter, this.scale_x, 1);
		Assert.Single(this.box.GetComponents<iTween_old>());
	}

	[Fact]
	public void a_new_scale_tween_stops_the_running_one()
	{
		iTween_old.scaleTo(this.box, new Hashtable { { "x", 3f } });
		run(0.5f);
		iTween_old.scaleTo(this.box, new Hashtable { { "x", 5f } });
		run(0.1f);
		Assert.Single(this.box.GetComponents<iTween_old>());
		run(1);
		Assert.Equal(5, this.scale_x);
	}

	[Fact]
	public void on_complete_is_sent_to_its_target_with_its_params()
	{
		GameObject target = new GameObject("target");
		KongregateAPI api = target.AddComponent<KongregateAPI>();
		iTween_old.scaleTo(this.box, new Hashtable { { "x", 3f }, { "time", 0.5f }, { "onComplete", "OnKongregateAPILoaded" }, { "onCompleteTarget", target }, { "onCompleteParams", "5|ann|tok" } });
		run(0.4f);
		Assert.Equal(0, api.userId);
		run(0.2f);
		Assert.Equal(5, api.userId);
	}
}
