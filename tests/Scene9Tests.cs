/*
 * Plays the cone filling: the bowl empties into collider1, the cone is filled with cream, and
 * toppings h1 to h3 are added in order. Clicking h2 first changes nothing.
 */
using UnityEngine;
using Xunit;

public class Scene9Tests : Play
{
	[Fact]
	public void TheConeIsFilledAndToppedInTurn()
	{
		Start("scene9");
		Do("drag bool collider1", "wait 6");
		Near(0, Obj("mix").transform.localScale.x);
		Near(3.44f, At("collider1").x);
		Do("drag cone collider1", "wait 0.8");
		Near(3.8f, At("cone").x);
		Do("click handle", "wait 9.1");
		Near(1, Obj("cream").transform.localScale.y);
		Near(9.56f, At("tk2dCamera").x);
		Near(7.01f, At("cone").x);
		Do("click h2", "wait 1.1");
		Assert.False(Shown("h22") || On<Animator>("jell1"));
		string[] buttons = { "h1", "h2", "h3" }, toppings = { "choco1", "jell1", "spark1" };
		// The cone stops at x 9.94 after the first topping and at 12.96 after each of the other
		// two.
		float[] stops = { 9.94f, 12.96f, 12.96f };
		for (int i = 0; i < 3; i++)
		{
			Do("click " + buttons[i], "wait 5.6");
			Assert.True(Shown(buttons[i] + (i + 1)) && !Shown(buttons[i]) && On<Animator>(toppings[i]));
			Near(stops[i], At("cone").x);
		}
		Near(-2.4f, At("nextbutton").y);
		// Finishing leaves through LoadingScene number 100, which leads to the menu.
		Next(100, "mainscene");
	}

	[Fact]
	public void EscapeLeadsBackToTheMixing()
	{
		Start("scene9");
		Escape(8, "scene8");
	}
}
