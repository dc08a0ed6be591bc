/*
 * Clicks the demo's left, right and stop buttons and checks that the spinner's y angle changes by
 * about 4, -4 and 0 degrees per second, then that reload restarts the scene.
 */
using System.Linq;
using Xunit;

public class DemoTests : Play
{
	float Turn()
	{
		var before = Obj("spinner").transform.eulerAngles.y;
		Do("wait 1");
		return Obj("spinner").transform.eulerAngles.y - before;
	}

	[Fact]
	public void ButtonsSpinAndStopTheSpinnerAndReloadRestartsTheScene()
	{
		Start("tk2dDemo");
		Do("click left");
		Near(4, Turn());
		Do("click right");
		Near(-4, Turn());
		Do("click stop");
		var held = Obj("spinner").transform.eulerAngles.y;
		Near(0, Turn());
		Assert.NotEqual(0, held);
		Do("click reload", "wait 0.1");
		Assert.Equal(0, Obj("spinner").transform.eulerAngles.y);
		Assert.Equal(2, Output.Split('\n').Count(l => l.Trim() == "scene tk2dDemo"));
	}
}
