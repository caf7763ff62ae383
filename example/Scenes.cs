// The game's scenes, built in code: the engine's scene files are not written. Each builder makes
// the objects that the scene holds and wires what the scripts' logic needs; the other references
// get blank placeholders named after their fields (missing art is a blank placeholder).
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Host calls each builder after clearing the last scene's objects and with Awake held back until
/// the builder returns, so fields wired here are in place before any Awake; objects active in the
/// hierarchy are then awoken.
/// </summary>
public static class Scenes
{
	/// <summary>Registers the scenes in build order.</summary>
	public static void Register()
	{
		// The order of these calls gives the build indices, Splash at 0 to GamePlay at 3, which
		// Host.SceneIndex looks up by name ignoring case.
		Host.AddScene("Splash", Splash);
		Host.AddScene("mainMenu", MainMenu);
		Host.AddScene("Shop", Shop);
		Host.AddScene("GamePlay", GamePlay);
	}

	/// <summary>
	/// The child is put at its parent's origin; an object made inactive stays unawoken, children
	/// included, until something activates it.
	/// </summary>
	static GameObject make(string name, Transform parent = null, bool active = true)
	{
		GameObject o = new GameObject(name);
		if (parent != null)
		{
			o.transform.parent = parent;
			o.transform.localPosition = Vector3.zero;
		}
		o.SetActive(active);
		return o;
	}

	static GameObject music(string name)
	{
		GameObject o = make(name);
		o.AddComponent<AudioSource>().clip = new AudioClip { name = name };
		return o;
	}

	/// <summary>Fills the script's unset inspector fields with blank placeholders named after the fields.</summary>
	static void fill(MonoBehaviour script)
	{
		// Fields already set, and non-public fields without SerializeField, are skipped;
		// value-type fields are never null, so they keep their values, and arrays and strings
		// match no case below and stay null.
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
		{
			System.Type t = f.FieldType;
			if (f.GetValue(script) != null || !(f.IsPublic || f.IsDefined(typeof(SerializeField))))
			{
				continue;
			}
			if (t == typeof(GameObject))
			{
				f.SetValue(script, new GameObject(f.Name));
			}
			else if (typeof(Transform).IsAssignableFrom(t))
			{
				// A Transform subtype such as RectTransform becomes the new object's own transform
				// rather than an added component.
				f.SetValue(script, new GameObject(f.Name, t).transform);
			}
			else if (typeof(Component).IsAssignableFrom(t))
			{
				f.SetValue(script, new GameObject(f.Name).AddComponent(t));
			}
			else if (typeof(Object).IsAssignableFrom(t))
			{
				// Other engine objects, such as an AudioClip or Material, need a public
				// parameterless constructor here.
				Object blank = (Object)System.Activator.CreateInstance(t);
				blank.name = f.Name;
				f.SetValue(script, blank);
			}
		}
	}

	static void Splash()
	{
		fill(make("adInitialize").AddComponent<adInitialize>());
		splash s = make("splash").AddComponent<splash>();
		s.loadingBar = make("loadingBar").AddComponent<Image>();
		s.loadingBar.fillAmount = 0;
		s.Bg = make("Bg", null, false);
		s.cart = (RectTransform)new GameObject("cart", typeof(RectTransform)).transform;
	}

	static void MainMenu()
	{
		MainMenuScript menu = make("MainMenuScript").AddComponent<MainMenuScript>();
		menu.levelSelectPanel = make("levelSelectPanel");
		// Ten level buttons, each holding a lock: locks[i] belongs to level i + 1, the order
		// MainMenuScript.Start reads when it hides the locks of open levels.
		menu.locks = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			menu.locks[i] = make("lock" + (i + 1), make("level" + (i + 1), menu.levelSelectPanel.transform).transform);
		}
		// Runs after the locks are set, so it leaves them alone and gives mainPanel a placeholder.
		fill(menu);
	}

	static void Shop()
	{
		GameObject o = make("shop");
		o.AddComponent<AudioSource>();
		shop s = o.AddComponent<shop>();
		// Made before EventSystem.current is read below.
		make("EventSystem").AddComponent<EventSystem>();
		s.script = make("InappPurchases").AddComponent<InappPurchases>();
		s.mymusic = music("mymusic");
		// The item buttons, by the names Buy_Func reads, each with its highlight.
		foreach (string name in new[] { "boyfirst", "male", "male2", "female", "lifeTubefirst", "fish", "sea shell", "coinsPACKfirst", "SACK", "chest" })
		{
			// Each highlight starts hidden under its button.
			make("highlight", make(name).transform, false);
		}
		// Find matches "boyfirst" itself; the previews below are named with a " model" suffix, so
		// the button "fish" and the preview "fish model" never clash.
		s.firstmale = s.currentSelected = s.lastSelected = Host.Find("boyfirst", true);
		s.firstboat = Host.Find("lifeTubefirst", true);
		s.firstcoin = Host.Find("coinsPACKfirst", true);
		EventSystem.current.SetSelectedGameObject(s.firstmale);
		s.rides = new[] { make("ride1"), make("ride2"), make("ride3") };
		// The item previews, which spin.
		foreach (string name in new[] { "malech", "malech2", "femalech", "boych", "lifeTube", "fish", "seaShell", "coinpack", "sackpack", "chestpack" })
		{
			GameObject preview = make(name + " model");
			preview.AddComponent<rotateItself>();
			// Each name must be a public field of shop; GetField returns null otherwise, and
			// SetValue then throws.
			typeof(shop).GetField(name).SetValue(s, preview);
		}
		fill(s);
	}

	static void GamePlay()
	{
		GameObject ui = make("SimpleGUI");
		ui.AddComponent<AudioSource>();
		SimpleGUI gui = ui.AddComponent<SimpleGUI>();
		gui.game_music = music("game_music");
		gui.pausePanel = make("pausePanel", null, false);
		gui.panelLeft = make("panelLeft", null, false);

		// The intro: player2 rides a short path, seen by its own camera, then the rider takes over.
		gui.player2 = make("player2");
		gui.player2.transform.position = new Vector3(0, 4, -20);
		hoMove intro = gui.player2.AddComponent<hoMove>();
		intro.speed = 10;
		intro.waypoints = new[] { waypoint("intro end", 0, 4, -10) };
		gui.cam = make("cam");

		gui.player = make("player", null, false);
		hoMove path = gui.player.AddComponent<hoMove>();
		path.speed = 14;
		// The player object and its path start off; the rider's scripts, children of player, get
		// Awake only when player is activated.
		path.enabled = false;
		path.isRiderPath = true;
		path.waypoints = new[] { waypoint("waypoint1", 0, 0, 50), waypoint("waypoint2", 0, 0, 100) };
		GameObject rider = make("wagen  1", gui.player.transform);
		rider.tag = "Player";
		rider.AddComponent<AudioSource>();
		playerControl control = rider.AddComponent<playerControl>();
		TiltControl tilt = rider.AddComponent<TiltControl>();
		control.player = gui.player.transform;
		control.boy = tilt.boy = model("boy", rider);
		control.femalecart = tilt.femalecart = model("femalecart", rider);
		control.femaledragon = tilt.femaledragon = model("femaledragon", rider);
		control.maledragon = tilt.maledragon = model("maledragon", rider);
		// One model fills four fields, so both scripts start from the same default character.
		control.defaultPlayer = tilt.defaultPlayer = control.child = tilt.player = model("defaultPlayer", rider);
		control.Ride = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			control.Ride[i] = make("Ride" + i, rider.transform);
			control.Ride[i].AddComponent<MeshRenderer>();
		}
		GameObject camera = make("Main Camera", gui.player.transform);
		// As a child of player the camera keeps this offset while player moves.
		camera.transform.localPosition = new Vector3(0, 3, -6);
		control.camShakeScript = camera.AddComponent<cameraShake>();
		// Host sends Awake whether or not a script is enabled, so cameraShake still records (0, 3,
		// -6) as originalPos when player is first activated.
		control.camShakeScript.enabled = false;
		control.set_1 = obstacles("set_1", rider.transform);
		control.set_2 = obstacles("set_2", rider.transform);
		control.set_3 = obstacles("set_3", rider.transform);
		GameObject water = make("water");
		water.tag = "water";
		water.transform.position = new Vector3(0, 0, 100);
		// fill runs after the wiring above, so only the unwired fields get placeholders.
		fill(control);
		fill(tilt);
		fill(gui);
		// These effect objects exist only because fill made them; a GameObject field that is not
		// public and lacks SerializeField would stay null, and SetActive would throw.
		foreach (GameObject effect in new[] { control.splashEffect, control.boostEffect, control.coinEffect, control.ballEffect, control.magEffectObj, control.magEffectObj_2, control.BallEffectObj, control.BallEffectObj_2, control.BoostEffectObj, control.BoostEffectObj_2, control.shieldEffect, control.bombBtn, control.drops })
		{
			effect.SetActive(false);
		}

		// Props beside the slide.
		ThrowSimulation thrower = make("thrower").AddComponent<ThrowSimulation>();
		thrower.gameObject.AddComponent<AudioSource>();
		thrower.transform.position = new Vector3(10, 0, 20);
		thrower.Target = waypoint("Target", 10, 0, 40);
		fill(thrower);
		applyForce crate = make("crate").AddComponent<applyForce>();
		// Host moves any active object with a Rigidbody by its velocity at each fixed step.
		crate.gameObject.AddComponent<Rigidbody>();
		crate.thrust = 2;
		make("basket", make("balloon").transform).AddComponent<balloonmovement>();
		make("spectator").AddComponent<lookAt>().player = rider.transform;
		make("bubble", make("bubbles").transform).AddComponent<move>();
	}

	static Transform waypoint(string name, float x, float y, float z)
	{
		// The returned transform is a top-level object at a world position, used as a path point
		// or throw target.
		Transform t = make(name).transform;
		t.position = new Vector3(x, y, z);
		return t;
	}

	/// <summary>A character model, shown when the saved Player picks it.</summary>
	static Transform model(string name, GameObject rider)
	{
		GameObject o = make(name, rider.transform, false);
		o.AddComponent<Animation>();
		return o.transform;
	}

	/// <summary>An obstacle set: the pickups and hazards, named after the tags that playerControl reads.</summary>
	static GameObject obstacles(string name, Transform rider)
	{
		GameObject set = make(name, null, false);
		// Fifteen objects at z = 5, 10, … 75: the three stars at 5 to 15, the ball last at 75.
		float z = 5;
		foreach (string tag in new[] { "star", "star", "star", "Multi", "Magnet", "boost", "shield", "bucket", "hurdle", "hurdle", "hurdle", "hurdle", "Balloon", "Bomb", "ball" })
		{
			GameObject o = make(tag, set.transform);
			o.tag = tag;
			o.transform.position = new Vector3(0, 0, z);
			z += 5;
			if (tag == "star")
			{
				// Each star gets a moveForward with the rider as its player and a speed of 30, and
				// spins.
				moveForward pull = o.AddComponent<moveForward>();
				pull.player = rider;
				pull.speed = 30;
				o.AddComponent<rotateItself>();
			}
			else if (tag == "Magnet")
			{
				// The magnet's spinning part is a child, so the tagged object itself holds no
				// rotateItself.
				make("MagnetBlueRed", o.transform).AddComponent<rotateItself>();
			}
			else if (tag == "Balloon")
			{
				o.AddComponent<MeshRenderer>();
			}
		}
		return set;
	}
}
