// The scenes of the player's build list, built as Unity's scene files would hold them: each object's
// name, components, tag, position, parent, initial states and Inspector fields. No art: a sprite is a
// blank placeholder named after its object. The screen shows x -7.2 to 7.2 and y -4.8 to 4.8 about the
// camera; "off the screen" below means outside that.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	const string RateUs = "https://play.google.com/store/apps/details?id=com.example.farmgame";
	const string MoreGames = "https://play.google.com/store/apps/developer?id=ExampleStudio";

	public static void Register()
	{
		// The two arrays pair by index: builder i is stored under Player.BuildList[i], so the
		// twelve builders must stay in the build list's order, and a builder past the list's end
		// would throw.
		Action[] builders = { Menu, Loading, Scene1, Scene2, Scene3, Scene4, Scene5, Scene6, Scene7, Scene8, Scene9, Demo };
		for (int i = 0; i < builders.Length; i++) Engine.Scenes[Player.BuildList[i]] = builders[i];
	}

	static void Menu()
	{
		// Every builder makes the camera first; Engine.OnScreen, which Player's reach check uses,
		// measures from Camera.main, which needs a camera on an active object.
		Tk2dCamera();
		// The menu script's object is the target of the three main buttons below.
		var menu = Go("mainscene").With<mainscene>();
		// At y -6 the play button lies below the screen's -4.8 edge, so Player refuses a click on
		// it while it stays there.
		var play = Go("play", 0, -6).Button(menu, "play1");
		var rateus = Go("rateus", -4.5f, -3.2f).Button(menu, "rateus1");
		var moregames = Go("moregames", 4.5f, -3.2f).Button(menu, "moregames1");
		Go("title", 0.13f, 6).Sprite();
		Sounds("click1");
		Effects("hit", "hit1", "hit2");
		// The background sound starts playing as the scene is built, so show reports it playing
		// before the first frame.
		Go("bgsound").With<AudioSource>().With<BgSoundScript>().GetComponent<AudioSource>().Play();
		Go("flare", 0.13f, 1.24f).Sprite().With<RotateFlareHolder>();
		var exit = Go("ExitPopUp");
		// The popup's background is a root object, not a child of ExitPopUp; the four buttons
		// below are its children, so their positions are offsets from it and they count as
		// inactive whenever it is.
		var background = Go("ExitPopBg").With<Image>();
		Go("yes", -2, -0.5f, background).Button(exit, "YesButton");
		Go("no", 2, -0.5f, background).Button(exit, "NoButton");
		Go("rate", -2, -2, background).Button(exit, "rateButton");
		Go("morefun", 2, -2, background).Button(exit, "moreFunButton");
		var popup = exit.With<ExitPopUp>().GetComponent<ExitPopUp>();
		popup.ExitPopBg = background;
		popup.playOfMainPage = play;
		popup.rateOfMainPage = rateus;
		popup.moreFunOfMainPage = moregames;
		// Finds the object that Sounds("click1") made above by name; it must already exist and be
		// active, or GetComponent is called on null.
		popup.buttonAudioSource = GameObject.Find("click1").GetComponent<AudioSource>();
		popup.buttonClickSound = new AudioClip { name = "click" };
		popup.RateUs_Android = RateUs;
		popup.MoreFun_Android = MoreGames;
		// Seven colours for the popup script's array.
		popup.arrayOfColors = new[] { new Color(1, 0.6f, 0.6f), new Color(1, 0.8f, 0.4f), new Color(1, 1, 0.5f), new Color(0.6f, 1, 0.6f),
			new Color(0.5f, 0.9f, 1), new Color(0.6f, 0.6f, 1), new Color(0.9f, 0.6f, 1) };
	}

	static void Loading()
	{
		Tk2dCamera();
		// Its script's Start picks the next scene on the first frame after this one is built.
		Go("LoadingScene").With<LoadingScene>();
	}

	static void Scene1()
	{
		Tk2dCamera();
		Sounds("dragsound", "click1", "stars", "trainsound");
		Effects("hit2", "hit3", "nexthit");
		// At x -7.7 and 7.7 the two sprites lie just past the screen's 7.2 edges.
		Go("murga1", -7.7f, 3.9f).Sprite();
		Go("murga2", 7.7f, 3.9f).Sprite();
		Go("hens", 0, 3.9f).Sprite().With<Animator>(false);
		// The basket starts off the screen at x -10 with its 2 by 1.5 collider off, so it can
		// neither be pressed nor take part in triggers yet.
		var basket = Item<Drag>("basket", -10, -2.5f, false, 2, 1.5f);
		// Local (0, 0.5) under the basket puts this enabled 1.6 by 0.5 collider at world (-10,
		// -2); it carries the egg script and is the next button's target.
		var back = Go("back", 0, 0.5f, basket).Box(1.6f, 0.5f).With<scene1_egg_collecting>();
		// Six hidden eggs across the basket: x = 0.25 i - 0.875 runs from -0.625 for eg1 to 0.625
		// for eg6, 0.25 apart.
		for (int i = 1; i <= 6; i++) Go("eg" + i, 0.25f * i - 0.875f, 0.2f, basket).Sprite(false);
		string[] eggs = { "egg1", "egg11", "egg2", "egg22", "egg3", "egg33" };
		// x = 2 i - 5 gives -5, -3, -1, 1, 3, 5; odd i add 1 to y, so egg11, egg22 and egg33 sit
		// at 2.5 and the rest at 1.5.
		for (int i = 0; i < eggs.Length; i++) Item<Drag>(eggs[i], 2 * i - 5, 1.5f + i % 2).Tag("eggs").With<Animator>();
		Hints("handd", "handd2");
		// The train's 6 by 1.5 collider starts off, and the train starts at x -14, off the screen.
		var train = Go("train", -14, -3).Box(6, 1.5f, false).Sprite().With<collider_train>();
		var rider = Go("basket2", 0, 0.9f, train).Sprite();
		// The basket the train carries starts inactive, so GameObject.Find cannot see it.
		rider.SetActive(false);
		train.GetComponent<collider_train>().basket1 = basket;
		train.GetComponent<collider_train>().basket2 = rider;
		Go("nextbutton", 5.5f, -6).Button(back, "next1");
	}

	static void Scene2()
	{
		Tk2dCamera();
		Sounds("dragsound", "click1", "stars", "trainsound", "machinesound");
		Effects("comp", "onhit", "hit3", "nexthit", "milk_p");
		Go("murga1", -6.21f, 3.9f).Sprite();
		Go("murga2", 6.21f, 3.9f).Sprite();
		Go("body", -12, -3.06f).Sprite();
		// Built with its Animator off, as every With<Animator>(false) below is.
		Go("machine", -12, -0.87f).Sprite().With<Animator>(false);
		// The train holds scene2_milk and is the target of every button in this scene.
		var train = Go("train", -14, -3.2f).Box(6, 1.5f, false).Sprite().With<scene2_milk>();
		Go("jar2", -2.5f, 0.6f, train).Sprite(false);
		Go("white_layer2", -2.5f, 0.6f, train).Sprite(false);
		// The false reaches only the tk2dButton; the collider and sprite that Button adds stay on,
		// so Player's reach check still accepts a press here.
		Go("part", 1, 1.5f).Button(train, "part11", false);
		// part2 shares part's spot, hidden.
		Go("part2", 1, 1.5f).Sprite(false);
		Go("onbutton", 3, 1.5f).Button(train, "on11", false).With<Animator>(false);
		// The jar's collider starts off, so a press on it is refused until something enables it.
		var jar = Item<Drag>("jar", 1, -1.5f, false);
		Go("white_layer", 0, 0, jar).Sprite().With<Animator>(false);
		Hints("handpart", "handjar");
		Go("nextbutton", -1, -6).Button(train, "next1");
	}

	static void Scene3()
	{
		Tk2dCamera();
		Sounds("click1", "stars", "msound", "fill", "dragsound");
		Effects("hit1", "hit2", "hit3", "hit4", "hit5", "hit6", "comp", "nexthit", "seeds", "milk_p", "milk2", "milk3", "milk4", "powder", "powder2");
		// The machine is the target of every button in this scene and carries the scene script.
		var machine = Go("machine", -2, 0.5f).Box(3, 3).Sprite().With<Animator>(false).With<scene3_sugar>();
		Go("onbutton", -5.5f, -3).Button(machine, "on11").With<Animator>();
		for (int i = 1; i <= 3; i++)
		{
			// sugarcane1 to 3 stand at x 2, 3.5 and 5, colliders off.
			Item<Drag>("sugarcane" + i, 0.5f + 1.5f * i, -3.2f, false).With<Animator>(false);
			// "sugarcane" + i + i gives sugarcane11, sugarcane22 and sugarcane33, hidden copies
			// above the machine.
			Go("sugarcane" + i + i, -2, 2.4f).Sprite(false).With<Animator>(false);
		}
		Hints("handd");
		// A y scale of 0 leaves the drum with no height at the start.
		Go("drum1", 1.2f, 1.5f).Sprite().Scale(1, 0);
		// Right of the screen until the camera moves to x 9.45.
		string[] controls = { "wheel1", "wheel2", "handle1", "wheel3", "handle2" };
		for (int i = 0; i < controls.Length; i++)
		{
			// The controls stand at x 8, 9.6, 11.2, 12.8 and 14.4; each message repeats the name's
			// last character, so wheel1 sends wheel11 and handle2 sends handle22.
			Go(controls[i], 8 + 1.6f * i, -1).Button(machine, controls[i] + controls[i][controls[i].Length - 1], false);
			// Hint names join "hand" to the control, as handwheel1.
			Hints("hand" + controls[i]);
		}
		Go("drum2", 8, 1.5f).Sprite().Scale(1, 0);
		Go("drum3", 10, 1.5f).Sprite().Scale(1, 0);
		Go("powder_layer", 12, 1.5f).Sprite().Scale(1, 0);
		Go("drum4", 14.5f, 1.5f).Sprite().Scale(1, 0);
		Go("powder_layer2", 14.5f, 3.5f).Sprite();
		Go("nextbutton", 9.45f, -6).Button(machine, "next1");
	}

	static void Scene4()
	{
		Tk2dCamera();
		Sounds("click1", "stars", "dig", "cut", "rainsound", "cranesound", "dragsound");
		Effects("comp", "lights", "barish", "mhit", "mhit2", "mhit3", "nexthit");
		// The closed pack carries Drag2 and the default 1 by 1 collider.
		var closepack = Go("closepack", -6.3f, 3.9f).Box().With<Animator>().Sprite().With<Drag2>();
		// pack holds scene4_fields and is the target of the scene's buttons; its hidden sprite
		// does not stop a press on its collider.
		var pack = Go("pack", 0, 0, closepack).Sprite(false).Box().With<scene4_fields>();
		// Behind the closed pack, so that a press on the pack's spot takes the closed pack.
		pack.transform.localPosition = new Vector3(0, 0, 1);
		Go("beems", 0, 0, closepack).With<ParticleSystem>();
		// Six rows of eleven, from seed (1) at the top left.
		for (int i = 0; i < 66; i++) Go("seed (" + (i + 1) + ")", i % 11 - 5, 2.5f - i / 11).Scale(0.5f, 0.5f).Tag("dany").Box().Sprite(false);
		Go("water3", -6.5f, -4).Sprite().With<Animator>(false);
		Go("water", -6.5f, -4).Sprite(false).With<Animator>(false);
		Go("water2", -6.5f, -4).Sprite(false).With<Animator>(false);
		Go("black").Sprite().With<Animator>(false);
		Go("black1").Sprite(false).With<Animator>(false);
		Go("beech", 0, 4).Sprite().With<Animator>(false);
		Go("weets").Sprite().With<Animator>(false);
		Go("base", 0, -4).Sprite(false);
		// Three rows of eighteen, each on one truck's path.
		float[] rows = { 1.5f, -0.5f, -2.5f };
		// x = i % 18 * 0.5 - 4.25 runs from -4.25 to 4.25; wheat (19), i 18, is first on the
		// second row at (-4.25, -0.5). Their colliders start off, so no truck triggers on them
		// yet.
		for (int i = 0; i < 54; i++) Go("wheat (" + (i + 1) + ")", i % 18 * 0.5f - 4.25f, rows[i / 18]).Scale(0.5f, 0.5f).Tag("weet").Box(1, 1, false).Sprite();
		// The trucks start off the screen, truck and truck3 at the left and truck2 at the right;
		// each has its own scene4_fields, so this scene holds four of them counting pack's.
		Go("truck", -10, rows[0]).Box(2, 1).Sprite().With<scene4_fields>();
		Go("truck2", 10, rows[1]).Box(2, 1).Sprite().With<scene4_fields>();
		Go("truck3", -10, rows[2]).Box(2, 1).Sprite().With<scene4_fields>();
		Go("mbutton", 9, 4).Button(pack, "mbutton1");
		Go("mbutton2", 9, 2.8f).Button(pack, "mbutton22");
		Go("mbutton3", 9, -4).Button(pack, "mbutton33");
		Go("nextbutton", 5.5f, -6).Button(pack, "next1");
	}

	static void Scene5()
	{
		Tk2dCamera();
		Sounds("click1", "stars", "msound", "fill", "dragsound");
		Effects("hit1", "hit2", "comp", "comp1", "danay", "ata", "powder", "nexthit");
		// Mill returns collider1, which the handle and next buttons below target.
		var collider1 = Mill<scene5_flour>("balti");
		Go("seeds", -4.67f, 2.6f).Sprite();
		// A y scale of 0 leaves the layer with no height at the start.
		Go("layer", -3, -1).Sprite().Scale(1, 0);
		Go("flor", -3, -2.5f).Sprite();
		Go("handle", 0, 2.5f).Button(collider1, "handle11", false);
		Hints("handd");
		Go("nextbutton", 0, -6).Button(collider1, "next1");
	}

	static void Scene6()
	{
		Tk2dCamera();
		Sounds("click1", "stars", "msound", "fill", "cut", "conver", "roll", "dragsound");
		Effects("hit1", "hit2", "comp", "danay", "nexthit");
		var collider1 = Mill<scene6_dough>("balti");
		Go("seeds", -4.3f, 2.9f).Sprite();
		// The dough starts at scale 0 in both axes.
		Go("dough", -3, 0).Sprite().Scale(0, 0).With<Animator>(false);
		Go("line", 0, -1.2f).Sprite().With<Animator>(false);
		Go("bolt", 0, -1.2f).Sprite().With<Animator>(false);
		Go("machine2", 2.18f, 1.5f).Sprite().With<Animator>(false);
		Go("danda", 2.18f, 0.6f).Sprite().With<Animator>(false);
		Go("roti", 2.18f, -0.66f).Sprite().With<Animator>(false);
		Go("onbutton2", 5, 2).Button(collider1, "on22", false).With<Animator>(false);
		Go("nextbutton", 0, -6).Button(collider1, "next1");
	}

	static void Scene7()
	{
		Tk2dCamera();
		Sounds("click1", "stars", "msound", "fill", "cut", "conver", "dragsound");
		Effects("hit1", "hit2", "comp", "comp1", "danay", "nexthit");
		var collider1 = Mill<scene7_cone>("tray1");
		// Set after Mill so the script on collider1 receives the three cone sprites.
		collider1.GetComponent<scene7_cone>().cones = new[] { new Sprite("cone_0"), new Sprite("cone_1"), new Sprite("cone_2") };
		// Finds tray1, made by Mill just above; at local (0, 0.2) under tray1 at (4, -2.5) the
		// roti sits at (4, -2.3).
		Go("roti1", 0, 0.2f, GameObject.Find("tray1")).Sprite();
		Go("tray2", -3, 0.6f).Sprite(false);
		Go("roti2", -3, 0.8f).Sprite(false);
		Go("layer", -2.56f, -0.3f).Sprite().Scale(1, 0);
		Go("handle", 0, 2.5f).Button(collider1, "handle11", false);
		Hints("handd");
		Go("cone1", -2.56f, 0.3f).Sprite().Scale(0.4f, 0.4f);
		Go("line", 0, -1.2f).Sprite().With<Animator>(false);
		Go("bolt", 0, -1.2f).Sprite().With<Animator>(false);
		Go("nextbutton", 0, -6).Button(collider1, "next1");
	}

	static void Scene8()
	{
		Tk2dCamera();
		Sounds("click1", "stars", "fill", "spring", "drop", "cut", "mixersound", "dragsound");
		Effects("danay", "danayy", "danayyy", "comp", "nexthit");
		var collider1 = Go("collider1", 0, -1).Box(1.5f, 1.5f).With<scene8_mixing>();
		// Off the screen at the left until the step before brings each in.
		Go("layerblue", 0, -0.2f, Item<Drag3>("blue", -10, 1, true, 1, 1.5f)).Sprite();
		Go("layerred", 0, -0.2f, Item<Drag3>("red", -10, 1, true, 1, 1.5f)).Sprite();
		Item<Drag3>("jar", -10, 1, true, 1, 1.5f);
		Go("layer1", 0, -1.6f).Sprite();
		Go("layer2", 0, -1.6f).Sprite();
		Go("milk1", 0, -1.5f).Sprite().Scale(0, 0);
		var basket1 = Go("basket1", -10, -3).Sprite();
		// Under basket1 at (-10, -3), eg4 lands at (-10.4, -2.7) with its collider on, while eg5
		// starts with its collider off.
		Item<Drag3>("eg4", -0.4f, 0.3f, true, 0.6f, 0.8f, basket1);
		Item<Drag3>("eg5", 0.4f, 0.3f, false, 0.6f, 0.8f, basket1);
		Go("eggc", 1.75f, 0.45f).Sprite(false).With<Animator>(false);
		Go("eggc1", 1.75f, 0.45f).Sprite(false).With<Animator>(false);
		// basket2 is built inline as the parent of s3.
		Item<Drag3>("s3", 0, 0.3f, true, 0.8f, 0.8f, Go("basket2", -10, -3).Sprite());
		Go("ss1", 1.5f, 0.8f).Sprite().With<Animator>(false);
		Go("ss2", 2, 0.8f).Sprite().With<Animator>(false);
		Item<Drag3>("machine", -10, 1, true, 1.5f, 1.5f).With<Animator>(false);
		Go("mixer", 1.75f, 1.2f).Sprite().With<Animator>(false);
		Go("mix", 1.75f, 0).Sprite().With<Animator>(false);
		Go("handd", -2, -0.3f).Sprite(false);
		Go("handd1", -5, -3).Sprite(false);
		Go("nextbutton", 3, -6).Button(collider1, "next1");
	}

	static void Scene9()
	{
		Tk2dCamera();
		Sounds("click1", "stars", "fill", "dragsound");
		Effects("hit1", "hit2", "hit3", "hit4", "comp", "comp1", "danay", "danay2", "choco", "jello", "sparko", "nexthit");
		var collider1 = Go("collider1", -3, 0).Box(2, 2).With<scene9_last>();
		// The bowl's collider is on from the start, while the cone's is off.
		Go("mix", 0, 0.2f, Item<Drag2>("bool", 3, -1, true, 1.5f, 1.2f)).Sprite();
		Item<Drag2>("cone", 0, -3, false, 0.8f, 1.2f);
		Go("handd", 3, -2).Sprite(false);
		Go("handd1", 0, -4.2f).Sprite(false);
		Go("handd2", -1, 3.2f).Sprite(false);
		Go("handle", -1, 2.5f).Button(collider1, "handle11", false);
		Go("cream", 3.8f, -1.6f).Sprite().Scale(1, 0);
		// Right of the screen until the camera moves to x 9.56; each topping beside the cone's stop.
		string[] buttons = { "h1", "h2", "h3" }, messages = { "hh", "hh2", "hh3" }, toppings = { "choco1", "jell1", "spark1" }, hands = { "chocohand", "jellyhand", "sparkhand" };
		float[] stops = { 7.01f, 9.94f, 12.96f };
		for (int i = 0; i < 3; i++)
		{
			// Only h1's tk2dButton starts enabled (i == 0); buttons stand at x 8, 11 and 14.
			Go(buttons[i], 8 + 3 * i, 3).Button(collider1, messages[i], i == 0);
			// h1 + 1 gives h11, then h22 and h33: hidden sprites on the buttons' spots.
			Go(buttons[i] + (i + 1), 8 + 3 * i, 3).Sprite(false);
			// Each topping sits 0.3 right of its stop: x 7.31, 10.24 and 13.26.
			Go(toppings[i], stops[i] + 0.3f, -1.6f).Sprite().With<Animator>(false);
			Go(hands[i], 8.5f + 3 * i, 2.5f).Sprite(false);
		}
		Go("nextbutton", 9.56f, -6).Button(collider1, "next1");
	}

	static void Demo()
	{
		Tk2dCamera();
		var spinner = Go("spinner", 0, 1).Sprite().With<tk2dDemoButtonController>();
		Go("left", -3, -2).Button(spinner, "SpinLeft");
		Go("right", 3, -2).Button(spinner, "SpinRight");
		Go("stop", 0, -2).Button(spinner, "StopSpinning");
		var reload = Go("reload", 0, -3.5f).With<tk2dDemoReloadController>();
		// The reload object becomes its own button's target; Button adds its collider and sprite.
		reload.Button(reload, "Reload");
	}

	/// <summary>The machine of scenes 5 to 7: collider1 with the scene's script, its on button and wheels, and the item to drag in.</summary>
	static GameObject Mill<T>(string item) where T : MonoBehaviour
	{
		// Scenes 5 to 6 and 7 all name this object collider1 and the switch onbutton, and give it
		// a 2 by 2 box at (-3, 1).
		var collider1 = Go("collider1", -3, 1).Box(2, 2).With<T>();
		Go("onbutton", -5.5f, -3.5f).Button(collider1, "on11").With<Animator>();
		Go("weel1", -1, -2).Sprite().With<Animator>(false);
		Go("weel2", 1, -2).Sprite().With<Animator>(false);
		// The item to drag starts at (4, -2.5) with its 1.2 by 1.2 collider off.
		Item<Drag2>(item, 4, -2.5f, false, 1.2f, 1.2f);
		Hints("baltihand");
		return collider1;
	}

	/// <summary>
	/// The camera stays at x 0, y 0, so the screen spans x -7.2 to 7.2 until something moves it; z
	/// -10 does not enter OnScreen.
	/// </summary>
	static void Tk2dCamera() => Go("tk2dCamera").With<Camera>().transform.localPosition = new Vector3(0, 0, -10);

	static GameObject Go(string name, float x = 0, float y = 0, GameObject parent = null)
	{
		// New objects join the engine's list in build order: GameObject.Find returns the first
		// active match by name, and among colliders under the pointer at one z the last built is
		// pressed.
		var go = new GameObject(name);
		// Parenting comes before the position, so x and y are offsets from the parent's position.
		go.transform.SetParent(parent?.transform);
		go.transform.localPosition = new Vector3(x, y);
		return go;
	}

	static GameObject With<T>(this GameObject go, bool on = true) where T : Component
	{
		// The flag reaches only Behaviours; ParticleSystem is not one, so it ignores on. The
		// method returns the GameObject so calls chain, and callers fetch the component with
		// GetComponent, which gives the first of its type.
		if (go.AddComponent<T>() is Behaviour behaviour) behaviour.enabled = on;
		return go;
	}

	static GameObject Sprite(this GameObject go, bool shown = true)
	{
		// Sprite and Box configure the first renderer or collider GetComponent finds, so calling
		// either twice on one object would add a second component and leave it unset.
		go.With<SpriteRenderer>(shown).GetComponent<SpriteRenderer>().sprite = new Sprite(go.name);
		return go;
	}

	static GameObject Box(this GameObject go, float width = 1, float height = 1, bool on = true)
	{
		// The engine's hit and overlap tests use only size x and y, times the object's own
		// localScale.
		go.With<BoxCollider>(on).GetComponent<BoxCollider>().size = new Vector3(width, height, 1);
		return go;
	}

	static GameObject Scale(this GameObject go, float x, float y)
	{
		// Scale also resets z to 1.
		go.transform.localScale = new Vector3(x, y, 1);
		return go;
	}

	static GameObject Tag(this GameObject go, string tag)
	{
		go.tag = tag;
		return go;
	}

	static GameObject Button(this GameObject go, GameObject target, string message, bool on = true)
	{
		// Button makes a 1 by 1 box and a shown sprite; on reaches only the tk2dButton.
		var button = go.Box().Sprite().With<tk2dButton>(on).GetComponent<tk2dButton>();
		button.targetObject = target;
		button.messageName = message;
		return go;
	}

	/// <summary>An item to drag: collider, drag script and sprite.</summary>
	static GameObject Item<T>(string name, float x, float y, bool on = true, float width = 1, float height = 1, GameObject parent = null) where T : Component =>
		Go(name, x, y, parent).Box(width, height, on).With<T>().Sprite();

	static void Sounds(params string[] names)
	{
		// Each sound is an object with an enabled AudioSource that is not playing.
		foreach (var name in names) Go(name).With<AudioSource>();
	}

	static void Effects(params string[] names)
	{
		// Each effect is an object with a ParticleSystem that is not playing.
		foreach (var name in names) Go(name).With<ParticleSystem>();
	}

	/// <summary>Hint hands, hidden until a step shows them.</summary>
	static void Hints(params string[] names)
	{
		// Hints are active objects with a hidden sprite and no collider.
		foreach (var name in names) Go(name).Sprite(false);
	}
}
