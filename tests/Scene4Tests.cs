/*
 * Plays the sowing step. The pack dragged along a path of twelve seeds shows 60 to 66 of them, the
 * rain then enables three rows of wheat, and each truck's button clears its row.
 */
using System.Linq;
using Xunit;

public class Scene4Tests : Play
{
	const string Sowing = "drag closepack \"seed (1)\" \"seed (11)\" \"seed (22)\" \"seed (12)\" \"seed (23)\" \"seed (33)\" \"seed (44)\" \"seed (34)\" \"seed (45)\" \"seed (55)\" \"seed (66)\" \"seed (56)\"";

	/// <summary>
	/// Row 0 is wheat (1) to (18), row 1 is wheat (19) to (36), and row 2 is wheat (37) to (54).
	/// </summary>
	static string[] Row(int row) => Enumerable.Range(row * 18 + 1, 18).Select(i => "wheat (" + i + ")").ToArray();

	[Fact]
	public void SowingBringsRainAndWheatThatTheTrucksCut()
	{
		Start("scene4");
		Do(Sowing);
		Assert.InRange(GameManager.Instance.danaycount, 60, 66);
		Assert.Equal(GameManager.Instance.danaycount, Enumerable.Range(1, 66).Count(i => Shown("seed (" + i + ")")));
		Do("wait 18.1");
		Assert.True(Shown("water2") && Shown("black1") && Shown("base"));
		Assert.All(Row(0).Concat(Row(1)).Concat(Row(2)), wheat => Assert.True(On<UnityEngine.BoxCollider>(wheat)));
		string[] buttons = { "mbutton", "mbutton2", "mbutton3" }, trucks = { "truck", "truck2", "truck3" };
		for (int i = 0; i < 3; i++)
		{
			Do("click " + buttons[i], "wait 11.1");
			// The second truck ends at x -10 and the others at x 10. Skip(18) empties row 2's
			// check once the third truck has cut it.
			Near(i == 1 ? -10 : 10, At(trucks[i]).x);
			Assert.All(Row(i), wheat => Assert.False(Shown(wheat)));
			Assert.All(Row(2).Skip(i == 2 ? 18 : 0), wheat => Assert.True(Shown(wheat)));
		}
		Do("wait 1.6");
		Near(-2.45f, At("nextbutton").y);
		Next(5, "scene5");
	}

	[Fact]
	public void ThePackOverNoSeedsCountsNothingAndSpringsBack()
	{
		Start("scene4");
		Do("drag closepack water3");
		Assert.Equal(0, GameManager.Instance.danaycount);
		Near(3.9f, At("closepack").y);
		Assert.True(Shown("closepack") && !Shown("pack"));
		Escape(3, "scene3");
	}
}
