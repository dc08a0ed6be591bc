/*
 * Plays the milking step: fit the part, start the machine, and drag the full jar onto the train.
 * It also checks that the machine stays off without its part.
 */
using Xunit;

public class Scene2Tests : Play
{
	[Fact]
	public void MilkingFillsTheJarAndTheTrainTakesIt()
	{
		Start("scene2");
		Do("wait 4.1", "click part");
		Assert.True(Shown("part2") && !Shown("part"));
		Do("wait 1.1", "click onbutton", "wait 1.1");
		Assert.True(On<UnityEngine.Animator>("machine") && Playing("milk_p") && On<UnityEngine.Animator>("white_layer"));
		Do("wait 9.1");
		Near(8.11f, At("train").x);
		Assert.False(Playing("milk_p"));
		Do("drag jar jar2");
		Assert.True(!Shown("jar") && Shown("jar2") && Shown("white_layer2"));
		Do("wait 4.8");
		Near(13.44f, At("train").x);
		Near(-2.45f, At("nextbutton").y);
		Next(3, "scene3");
	}

	[Fact]
	public void TheMachineWaitsForItsPartAndAJarDroppedAwaySpringsBack()
	{
		Start("scene2");
		Do("wait 4.1", "click onbutton", "wait 1");
		// Clicked before the part is placed, onbutton leaves the machine's animator off.
		Assert.False(On<UnityEngine.Animator>("machine"));
		Do("click part", "wait 1.1", "click onbutton", "wait 10.2", "drag jar onbutton");
		// Dropped on onbutton, the jar returns to x 1.
		Near(1, At("jar").x);
		Assert.True(Shown("jar"));
		Assert.False(Shown("jar2"));
		Escape(1, "scene1");
	}
}
