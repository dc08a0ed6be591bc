/*
 * Plays the mixing step: blue, red, milk, two eggs and s3 are dragged to collider1 in turn, then
 * the machine. It also checks that an item dropped elsewhere returns.
 */
using UnityEngine;
using Xunit;

public class Scene8Tests : Play
{
	[Fact]
	public void EachItemGoesIntoTheBowlAndTheNextComesIn()
	{
		Start("scene8");
		Do("wait 1.6", "drag blue collider1", "wait 7.5");
		Near(0, Obj("layerblue").transform.localScale.x);
		Near(-1.07f, At("layer1").y);
		Do("drag red collider1", "wait 7.5");
		Near(-0.93f, At("layer2").y);
		Do("drag jar collider1", "wait 6.7");
		Near(1, Obj("milk1").transform.localScale.x);
		// collider1 moves to x 1.75 once the milk is in.
		Near(1.75f, At("collider1").x);
		// eg5's collider stays off until eg4 is in the bowl, so this click is refused.
		Refused("click eg5", "has no enabled collider");
		Do("drag eg4 collider1", "wait 2.1");
		Assert.True(!Shown("eg4") && On<BoxCollider>("eg5"));
		Do("drag eg5 collider1", "wait 3.6", "drag s3 collider1", "wait 3.6");
		Assert.True(!Shown("eg5") && !Shown("s3") && On<Animator>("ss1"));
		Near(-2.38f, At("machine").x);
		Do("drag machine collider1", "wait 9.1");
		Assert.True(On<Animator>("mix") && !On<Animator>("mixer"));
		Near(-8, At("machine").x);
		Near(-2.45f, At("nextbutton").y);
		Next(9, "scene9");
	}

	[Fact]
	public void AnItemDroppedAwaySpringsBack()
	{
		Start("scene8");
		Do("wait 1.6", "drag blue handd1");
		Near(-2.69f, At("blue").x);
		Assert.False(Playing("danayyy"));
		Escape(7, "scene7");
	}
}
