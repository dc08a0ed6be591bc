/*
 * Plays scene1: six eggs go into the basket, the basket goes onto the train, and then the next
 * button. A second test replays the step after Escape, and a third checks a wrong drop.
 */
using Xunit;

public class Scene1Tests : Play
{
	static readonly string[] Eggs = { "egg1", "egg11", "egg2", "egg22", "egg3", "egg33" };

	[Fact]
	public void EggsGoIntoTheBasketAndTheBasketOntoTheTrain()
	{
		Start("scene1");
		Collect();
	}

	[Fact]
	public void Scene1PlayedTwiceInOneRunCanBeFinishedAgain()
	{
		Start("scene1");
		Collect();
		Escape(1, "scene1");
		Collect();
	}

	void Collect()
	{
		Do("wait 5.1");
		for (int i = 0; i < Eggs.Length; i++)
		{
			Do("drag " + Eggs[i] + " back");
			// eggscount rises by one per egg, and the basket sprite eg1 to eg6 matching that count
			// is shown.
			Assert.Equal(i + 1, GameManager.Instance.eggscount);
			Assert.True(Shown("eg" + (i + 1)) && !Shown(Eggs[i]) && Playing("stars") && Playing("hit2"));
		}
		Do("wait 5.1");
		Near(6.44f, At("train").x);
		Do("drag basket train");
		Assert.False(Obj("basket").activeSelf);
		Assert.True(Obj("basket2").activeInHierarchy);
		Do("wait 4.8");
		Near(13.44f, At("train").x);
		Near(-2.4f, At("nextbutton").y);
		Next(2, "scene2");
	}

	[Fact]
	public void AnEggDroppedAwaySpringsBackAndTheBasketWaitsForTheTrain()
	{
		Start("scene1");
		Do("wait 5.1", "drag egg1 egg11");
		Near(-5, At("egg1").x);
		Assert.Equal(0, GameManager.Instance.eggscount);
		Assert.False(Shown("eg1"));
		Refused("click basket", "has no enabled collider");
		// With no egg counted, Escape leads through LoadingScene number 0 to the menu.
		Escape(0, "mainscene");
	}
}
