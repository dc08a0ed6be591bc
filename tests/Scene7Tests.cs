/*
 * Plays the cone step, where each pass fills a tray layer and the handle presses a cone. It checks
 * that the step starts again from cone 0 when entered again.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Scene7Tests : Play
{
	[Fact]
	public void ThreePassesPressThreeCones()
	{
		Start("scene7");
		Cones();
	}

	[Fact]
	public void TheConeStepEnteredAgainStartsFromItsFirstCone()
	{
		Start("scene7");
		Pass(0);
		Escape(6, "scene6");
		Do("click onbutton", "drag balti collider1", "wait 11", "click onbutton2", "wait 10.6");
		Next(7, "scene7");
		Cones();
		Escape(7, "scene7");
		Cones();
	}

	[Fact]
	public void TheHandleWaitsForAFullLayer()
	{
		Start("scene7");
		Do("click onbutton", "drag tray1 collider1", "click handle", "wait 1");
		Assert.Equal("cone1", Obj("cone1").GetComponent<SpriteRenderer>().sprite.name);
		Assert.False(Playing("cut"));
		Escape(6, "scene6");
	}

	void Pass(int cone)
	{
		Do("click onbutton", "drag tray1 collider1", "wait 3.5", "click handle", "wait 3");
		// The cone's sprite name carries the pass number, and SceneCount counts the finished
		// passes.
		Assert.Equal("cone_" + cone, Obj("cone1").GetComponent<SpriteRenderer>().sprite.name);
		Do("wait 3.6");
		Assert.Equal(cone + 1, GameManager.Instance.SceneCount);
	}

	void Cones()
	{
		var loads = Output.Split('\n').Count(l => l.Trim() == "scene scene7");
		for (int cone = 0; cone < 3; cone++) Pass(cone);
		// Three passes add two scene7 loads, so the step is reloaded between passes.
		Assert.Equal(loads + 2, Output.Split('\n').Count(l => l.Trim() == "scene scene7"));
		Do("wait 1.6");
		Near(-2.45f, At("nextbutton").y);
		Next(8, "scene8");
	}
}
