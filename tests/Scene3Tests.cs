/*
 * Plays the sugarcane step. Each of three canes dragged into the machine raises drum1 by a third,
 * and the camera then moves on. Wheels and handles pass the juice through drums 2 to 4 and into
 * the powder. A second test checks that each control is refused before its turn.
 */
using Xunit;

public class Scene3Tests : Play
{
	[Fact]
	public void ThreeCanesFillTheDrumAndTheWheelsMoveTheJuiceOn()
	{
		Start("scene3");
		Do("click onbutton");
		float[] levels = { 0.33f, 0.66f, 1 };
		for (int i = 1; i <= 3; i++)
		{
			Do("drag sugarcane" + i + " machine", "wait 6.5");
			Near(levels[i - 1], Obj("drum1").transform.localScale.y);
			Assert.True(Shown("sugarcane" + i + i) && !Shown("sugarcane" + i));
		}
		// The camera reaches x 9.45 after the third cane and brings wheel1 onto the screen; before
		// that, wheel1 is refused as off the screen.
		Near(9.45f, At("tk2dCamera").x);
		Do("click wheel1", "wait 4");
		Near(0.3f, Obj("drum1").transform.localScale.y);
		Near(1, Obj("drum2").transform.localScale.y);
		Do("click wheel2", "wait 4");
		Near(1, Obj("drum3").transform.localScale.y);
		Do("click handle1", "wait 4");
		Near(1.2f, Obj("powder_layer").transform.localScale.y);
		Do("click wheel3", "wait 4");
		Near(1, Obj("drum4").transform.localScale.y);
		Do("click handle2", "wait 6");
		Near(-1.29f, At("powder_layer2").y);
		Near(-2.45f, At("nextbutton").y);
		Next(4, "scene4");
	}

	[Fact]
	public void EachControlWaitsForTheStepBefore()
	{
		Start("scene3");
		Refused("click wheel1", "lies off the screen");
		Refused("click sugarcane1", "has no enabled collider");
		Do("click onbutton", "drag sugarcane1 machine");
		Refused("click sugarcane2", "has no enabled collider");
		Do("wait 5.1", "drag sugarcane2 machine", "wait 3.1", "drag sugarcane3 machine", "wait 6.1", "click wheel2", "wait 4");
		Assert.Equal(0, Obj("drum3").transform.localScale.y);
		Assert.True(On<tk2dButton>("wheel1"));
		Escape(2, "scene2");
	}
}
