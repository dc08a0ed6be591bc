/*
 * Walks the mill and dough steps through their buttons and drags and checks scales and positions
 * after timed waits. It also checks that the bucket refuses early clicks and that Escape leads one
 * step back.
 */
using UnityEngine;
using Xunit;

/// <summary>scene5, the flour mill, and scene6, the dough and flatbread: both start with onbutton and balti.</summary>
public class MillTests : Play
{
	[Fact]
	public void TheGrainPouredInIsGroundToFlour()
	{
		Start("scene5");
		Do("click onbutton", "drag balti collider1", "wait 4.5");
		Near(0, Obj("seeds").transform.localScale.x);
		Near(1, Obj("layer").transform.localScale.y);
		Assert.True(On<tk2dButton>("handle"));
		Do("click handle", "wait 7.6");
		Near(0.61f, At("flor").y);
		Near(-2.45f, At("nextbutton").y);
		Next(6, "scene6");
	}

	[Fact]
	public void TheBucketWaitsForTheMillAndSpringsBackWhenDroppedAway()
	{
		Start("scene5");
		Refused("click balti", "has no enabled collider");
		Do("click onbutton", "drag balti onbutton");
		// Dropped on onbutton instead of collider1, the bucket returns to x 4 and the seeds keep
		// their full scale.
		Near(4, At("balti").x);
		Assert.Equal(1, Obj("seeds").transform.localScale.x);
		Escape(4, "scene4");
	}

	[Fact]
	public void TheDoughIsCutCarriedAndRolledIntoFlatbread()
	{
		Start("scene6");
		Do("click onbutton", "drag balti collider1", "wait 6.5");
		Near(1, Obj("dough").transform.localScale.x);
		Do("click onbutton2", "wait 4.6");
		// machine2's animator must be off once the dough has been carried to x 2.18.
		Assert.False(On<Animator>("machine2"));
		Near(2.18f, At("dough").x);
		Do("click onbutton2", "wait 10.6");
		Assert.True(On<Animator>("roti") && On<Animator>("dough"));
		Near(10, At("roti").x);
		Near(-2.45f, At("nextbutton").y);
		Next(7, "scene7");
	}

	[Fact]
	public void EscapeFromTheDoughLeadsBackToTheMill()
	{
		Start("scene6");
		Escape(5, "scene5");
	}
}
