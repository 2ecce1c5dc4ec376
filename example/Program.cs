// Plays the engine's part for the game's scripts: builds one scene with every script on named
// objects, wires their fields as the editor would, then drives their messages from typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class Scene
{
	/// <summary>
	/// Every object the scene made, by the name the commands use. Make overwrites an entry with the
	/// same name, but the earlier object stays in Engine.objects.
	/// </summary>
	public readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
	/// <summary>
	/// The collider handed to trigger messages by enter and exit. It is kept inactive, so
	/// Physics.Raycast, which skips inactive objects, never hits it, and the frame loop never calls
	/// its scripts.
	/// </summary>
	readonly GameObject probe;

	/// <summary>
	/// Throws for a name that was never made, so Run checks ContainsKey before it indexes.
	/// </summary>
	public GameObject this[string name] { get { return objects[name]; } }

	/// <summary>
	/// Gives null when the named object has no component of type T.
	/// </summary>
	public T Get<T>(string name) where T : Component { return objects[name].GetComponent<T>(); }

	GameObject Make(string name, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		return objects[name] = go;
	}

	/// <summary>
	/// Reuses the named object if it exists and otherwise makes one at the origin, so repeated
	/// calls with one name stack components on one object: Add&lt;AudioController&gt;("Audio") and
	/// then Add&lt;AudioSource&gt;("Audio") share an object. On an active object AddComponent calls
	/// Awake at once, so fields assigned after Add are not yet set in Awake, only in Start.
	/// </summary>
	T Add<T>(string name) where T : Component, new()
	{
		return (objects.ContainsKey(name) ? objects[name] : Make(name)).AddComponent<T>();
	}

	/// <summary>
	/// A texture that carries only a name, so the log shows which picture appears.
	/// </summary>
	static Texture2D Art(string name) { return new Texture2D { name = name }; }

	/// <summary>A button or picture that shows its own name as its texture.</summary>
	GUITexture Gui(string name, bool shown = false)
	{
		GUITexture gui = Add<GUITexture>(name);
		gui.texture = Art(name);
		// Set after the texture: while the element is hidden, the texture change writes nothing.
		// With shown true, this writes "HelpBack shown: HelpBack", for example.
		gui.enabled = shown;
		return gui;
	}

	/// <summary>
	/// The text is set while the element is still hidden, so nothing is written until something
	/// enables it.
	/// </summary>
	GUIText Text(string name, string text = "")
	{
		GUIText gui = Add<GUIText>(name);
		gui.text = text;
		return gui;
	}

	/// <summary>
	/// Unlike the GUI helpers, a Renderer starts shown.
	/// </summary>
	Renderer Body(string name) { return Add<Renderer>(name); }

	ParticleEmitter Emitter(string name) { return Add<ParticleEmitter>(name); }

	GameObject Inactive(string name, Transform parent = null)
	{
		// The parent is set before deactivation, and a script added to this object afterwards is
		// not woken until SetActive(true).
		GameObject go = Make(name);
		go.transform.parent = parent;
		go.SetActive(false);
		return go;
	}

	public Scene()
	{
		Engine.Reset();
		// Screen size must be set before AdjustGUI is added, because its Awake runs on
		// AddComponent and reads it: 1200 / 800 and 720 / 480 both give a multiplier of 1.5.
		Screen.width = 1200;
		Screen.height = 720;
		StaticVariables.Mission_Complete_Reason = "Target eliminated";

		AudioController audio = Add<AudioController>("Audio");
		Add<AudioSource>("Audio");
		// Eight clips named sound1 to sound8. ControllingAudio(n) plays element n - 1, so valid
		// numbers run from 1 to 8, and 3 logs "sound: sound3". The AudioSource is fetched only
		// when a clip plays, so it may be added after Awake.
		audio.audioClips = Enumerable.Range(1, 8).Select(n => new AudioClip { name = "sound" + n }).ToArray();
		AdjustGUI adjust = Add<AdjustGUI>("AdjustGUI");

		Add<MainScreen>("Splash");
		// The script and its visible texture sit on one object, as Tap needs: it refuses an object
		// whose GUITexture is hidden.
		Add<Help_Back_Button>("HelpBack").textureGlow = Art("HelpBack glow");
		Gui("HelpBack", true);
		Start_Mission start = Add<Start_Mission>("StartMission");
		Gui("StartMission", true);
		start.textureGlow = Art("StartMission glow");
		start.LoadingScreen = Gui("Loading");
		start.LoadingGUIText = Text("LoadingText", "Loading...");
		Target_Texture_Setting picture = Add<Target_Texture_Setting>("MissionTarget");
		picture.Target_Texture_Array = new[] { Art("target1"), Art("target2"), Art("target3") };
		picture.Target_GUITexture = Gui("MissionTarget", true);
		// The script is added while the object is inactive, so its Awake waits until
		// SetActive(true) on the next line, and DeleteKeys is already true by then.
		Inactive("Prefs").AddComponent<PlayerPref_DeleteKeys>().DeleteKeys = true;
		objects["Prefs"].SetActive(true);

		// The sniper's world: persons round him in three quadrants, each with a ragdoll tagged with its name.
		Transform[] persons = new Transform[3];
		GameObject[] ragdolls = new GameObject[3];
		// Person1 stands at (10, 0, 10), Person2 at (10, 0, -10) and Person3 at (-10, 0, -10).
		float[,] places = { { 10, 10 }, { 10, -10 }, { -10, -10 } };
		for (int i = 0; i < 3; i++)
		{
			string name = "Person" + (i + 1);
			GameObject person = Make(name, places[i, 0], 0, places[i, 1]);
			// Run's shoot command sends OnParticleCollision to the Bullets object for objects with
			// this tag, and a trigger message for any other object.
			person.tag = "PersonsKill";
			person.AddComponent<Animation>();
			// The collider lets Physics.Raycast hit the person as a sphere of radius 0.5.
			person.AddComponent<Collider>();
			persons[i] = person.transform;
			// Ragdoll i is an inactive child of person i, tagged with that person's name, such as
			// "Person2", and stored at the same index as that person.
			ragdolls[i] = Inactive("Ragdoll" + (i + 1), person.transform);
			ragdolls[i].tag = name;
		}
		// The camera stands at (0, 2, 0), and the MainCamera tag lets Camera.main find it. The
		// next calls attach components to this same object through Add.
		Make("Main Camera", 0, 2, 0).tag = "MainCamera";
		Add<Camera>("Main Camera");
		SmoothLookAt cameraLook = Add<SmoothLookAt>("Main Camera");
		cameraLook.target = persons[0];
		Add<PerFrameRaycast>("Main Camera");
		Transform camera = objects["Main Camera"].transform;
		// The Truck is made here at (30, 0, 0), turned 30 degrees about Y. Later Add calls with
		// the name "Truck" put their components on it.
		Make("Truck", 30, 0, 0).transform.rotation = Quaternion.Euler(0, 30, 0);
		Add<SmoothFollow>("ChaseCamera").target = objects["Truck"].transform;
		SmoothLookAtTarget sniper = Add<SmoothLookAtTarget>("Sniper");
		sniper.target = persons[0];
		sniper.characterTransform = Make("SniperBody").transform;
		sniper.characterTransform.parent = objects["Sniper"].transform;
		objects["SniperBody"].AddComponent<Animation>();
		SpawnPointLookAt[] spawns = new SpawnPointLookAt[3];
		for (int i = 0; i < 3; i++)
		{
			spawns[i] = Add<SpawnPointLookAt>("SpawnPoint" + (i + 1));
			spawns[i].transform.parent = sniper.transform;
		}
		sniper.SpawnPointLookAtScript = spawns[0];
		sniper.SpawnPointLookAtScript1 = spawns[1];
		sniper.SpawnPointLookAtScript2 = spawns[2];
		Patrolling patrolling = Add<Patrolling>("Bullets");
		patrolling.givingTime = 1;
		patrolling.RagdollActivate = ragdolls;

		// Choosing the target.
		NextTargetButton next = Add<NextTargetButton>("NextButton");
		PreviousTargetButton previous = Add<PreviousTargetButton>("PreviousButton");
		next.PersonTargets = persons;
		next.textureGlow = Art("NextButton glow");
		previous.textureGlow = Art("PreviousButton glow");
		// The chained assignments give both buttons the same sniper and camera scripts.
		next.SmoothLookAtTargetScript = previous.SmoothLookAtTargetScript = sniper;
		next.SmoothLookAtScript = previous.SmoothLookAtScript = cameraLook;
		previous.NextTargetButtonScript = next;
		NextButtonColorChnge colours = Add<NextButtonColorChnge>("NextButton");
		colours.PreviousTargetButtonScript = previous;
		// Gui gives each texture its object's name, so TextureNormal is the texture named
		// "PreviousButton" and EndTextureNormal the one named "NextButton". The cast succeeds
		// because Art makes a Texture2D.
		colours.TextureNormal = Gui("PreviousButton").texture as Texture2D;
		colours.EndTextureNormal = Gui("NextButton").texture as Texture2D;
		NextTargetTrigger trigger = Add<NextTargetTrigger>("TargetZone");
		trigger.SmoothLookAtTargetScript = sniper;
		trigger.SmoothLookAtScript = cameraLook;
		trigger.PersonTargets = persons;
		trigger.TargetedPerson = 2;

		// The sniping zone and the tutorial's prompts.
		OnEnterChangeFOV zone = Add<OnEnterChangeFOV>("Zone");
		zone.cameraFOV = camera;
		zone.comeOutButton = Gui("ComeOutButton");
		// These are the hidden GUITextures that the colour wiring above created. Read before it,
		// they would be null.
		zone.PreviousButton = previous.guiTexture;
		zone.NextTargetButton = next.guiTexture;
		// This shares the ComeOutButton object with the hidden comeOutButton texture, so tapping
		// it is refused until that texture is shown.
		Add<ComeOutMouseListnerLevel1_2>("ComeOutButton");
		ComeOutMouseListnerLevel1_3 comeOut2 = Add<ComeOutMouseListnerLevel1_3>("ComeOutButton2");
		Gui("ComeOutButton2", true);
		TapTutorialGUIText tap = Add<TapTutorialGUIText>("TapText");
		tap.AdjustGUI = adjust;
		// One GUIText, shared by both slow zones, the shooting tutorial and the next-button
		// tutorial. While blink runs, BulletShootingLevel1_3 hides it every other half second.
		GUIText tapText = Text("TapText");
		// Aim starts shown and Hand starts hidden.
		GUITexture aim = Gui("Aim", true), hand = Gui("Hand");
		TimeScaleCube slow = Add<TimeScaleCube>("SlowZone");
		slow.Aim = aim;
		slow.GuiTextTouch = tapText;
		slow.ComeOutButton = zone.comeOutButton;
		slow.ComeOutTutorial = hand;
		slow.TapTutorialGUITextScript = tap;
		TimeScaleCube_2 slow2 = Add<TimeScaleCube_2>("SlowZone2");
		slow2.Aim = aim;
		slow2.GuiTextTouch = tapText;
		slow2.ComeOutButton = comeOut2.guiTexture;
		slow2.ComeOutTutorial = hand;
		slow2.ComeOutMouseListnerScript = comeOut2;
		slow2.TapTutorialGUITextScript = tap;
		TimeScaleCubeShoot shootZone = Add<TimeScaleCubeShoot>("ShootZone");
		shootZone.Aim = aim;
		shootZone.GuiTextTouch = Text("TouchText", "Touch");
		shootZone.ComeOutTutorial = hand;
		BulletShootingLevel1_3 shootTutorial = Add<BulletShootingLevel1_3>("ShootButton");
		shootTutorial.TapTutorialGUITextScript = tap;
		shootTutorial.GUITextTutorialShoot = tapText;
		NextButtonTutorial tutorial = Add<NextButtonTutorial>("TutorialNext");
		tutorial.GUITextTutorialNext = tapText;
		tutorial.TutorialNextButton = Gui("TutorialNext");
		tutorial.RightButton = next.guiTexture;
		tutorial.LeftButton = previous.guiTexture;
		tutorial.HandGUItexture = hand;
		// This adds a hidden GUITexture to the ShootButton object, so tapping ShootButton is
		// refused until the texture is shown. Once tapped, the script stops its blink loop and
		// sets BulletShooting.bulletShootAlert.
		tutorial.bulletShooting = Gui("ShootButton");
		tutorial.booletShootingScript = shootTutorial;
		tutorial.TapTutorialGUITextScript = tap;
		// This must be set before ComeOutButton2, shown from the start, is tapped, because its
		// OnMouseDown starts this tutorial's blink coroutine.
		comeOut2.NextButtonTutorialScript = tutorial;
		Add<BulletShooting>("FireButton");
		// FireButton is shown and can be tapped at once, but BulletShooting.Start, run by
		// StartPending at the end of this constructor, clears the shared flag first.
		Gui("FireButton", true);

		// Things to shoot.
		DrumBlast drum = Add<DrumBlast>("Drum");
		drum.Drum = Body("Drum");
		drum.BoxUnderDrum = Body("DrumBox");
		drum.BlastSurface = Inactive("BlastSurface");
		drum.DrumAnimation = Inactive("DrumAnimation");
		drum.DrumAnimation.AddComponent<Animation>();
		drum.FireExplosion = Emitter("DrumFire");
		drum.BigShockWave = Emitter("ShockWave");
		drum.smoke = Emitter("Smoke");
		drum.cameraFOV = camera;
		drum.fieldofview = 40;
		DrumBlast1 tanker = Add<DrumBlast1>("Tanker");
		tanker.TankerBody = Body("Tanker");
		tanker.Tyre1 = Body("Tyre1");
		tanker.Tyre2 = Body("Tyre2");
		tanker.Tyre3 = Body("Tyre3");
		tanker.Tyre4 = Body("Tyre4");
		tanker.Logo1 = Body("Logo1");
		tanker.Logo2 = Body("Logo2");
		tanker.FireExplosion = Emitter("TankerFire");
		tanker.Sparks = Emitter("Sparks");
		tanker.cameraFOV = camera;
		tanker.fieldofview = 40;
		TelephoneBreak telephone = Add<TelephoneBreak>("Telephone");
		Body("Telephone");
		// The trigger collider also makes the Telephone a target for Physics.Raycast.
		Add<Collider>("Telephone").isTrigger = true;
		telephone.glassBreak = new Material { name = "glassBreak" };
		telephone.PersonIsTrigger = persons[0].gameObject;
		telephone.GlassBreak = Emitter("Glass");
		Logs logs = Add<Logs>("Logs");
		logs.rope1 = Make("Rope1");
		logs.rope2 = Make("Rope2");
		logs.rope3 = Make("Rope3");
		logs.rope4 = Make("Rope4");
		// Add returns the Rigidbody, and its transform is Log1's own.
		logs.log = Add<Rigidbody>("Log1").transform;
		logs.log2 = Add<Rigidbody>("Log2").transform;
		logs.RotateCube = Make("RotateCube").transform;
		Add<HitBulletCar>("Car");

		// The mission's end.
		HomeNextButtonsEnabling buttons = Add<HomeNextButtonsEnabling>("Buttons");
		buttons.AdjustGUI = adjust;
		buttons.HomeGUI = Gui("Home");
		buttons.NextGUI = Gui("Next");
		buttons.RetryGUI = Gui("Retry");
		buttons.Restart = Gui("Restart");
		// This object keeps the default tag, Untagged, as it is set up here, and shoot copies that
		// tag to every bullet it makes.
		buttons.bulletPrefab = Inactive("BulletPrefab").transform;
		EnablingGUITextsReason result = Add<EnablingGUITextsReason>("Result"), reason = Add<EnablingGUITextsReason>("Reason");
		Text("Result");
		Text("Reason");
		GUITexture accomplished = Gui("Accomplished"), failed = Gui("Failed");
		LevelCompleteForBlasting complete = Add<LevelCompleteForBlasting>("TargetCar");
		// This is the Patrolling on the Bullets object, which receives OnParticleCollision when a
		// person is shot.
		complete.OnParticleCollisionScript = patrolling;
		complete.levelCompleteTexture = accomplished;
		complete.levelInCompleteTexture = failed;
		// The Rigidbody goes on TargetCar, the same object as the script.
		complete.StopCar = Add<Rigidbody>("TargetCar").gameObject;
		complete.EnablingGUITextsReason = result;
		complete.ReasonForKilledGUIText = reason;
		complete.HomeNextButtonsEnabling = buttons;
		LevelIncompleteForCars cars = Add<LevelIncompleteForCars>("Car2");
		cars.levelIncompleteTexture = failed;
		cars.movingCarScript = Add<movingCar>("Car2");
		cars.StopCar = Add<Rigidbody>("Car2").gameObject;
		cars.EnablingGUITextsReason = result;
		cars.ReasonForKilledGUIText = reason;
		cars.HomeNextButtonsEnabling = buttons;
		LevelIncompleteLogsTruck truck = Add<LevelIncompleteLogsTruck>("Truck");
		truck.levelIncompleteTexture = failed;
		truck.movingCarScript = Add<movingCarHighway>("Truck");
		truck.StopCar = Add<Rigidbody>("Truck").gameObject;
		truck.EnablingGUITextsReason = result;
		truck.ReasonForKilledGUIText = reason;
		truck.HomeNextButtonsEnabling = buttons;

		// What enters the triggers: the player's view, tagged ChangeFOV; bullets take BulletPrefab's tag.
		probe = new GameObject("Player");
		probe.tag = "ChangeFOV";
		probe.AddComponent<Collider>();
		probe.SetActive(false);
		// Calls Start once for each script on an active object, after every field above is wired.
		// Engine.Frame repeats this every frame for scripts that have not started yet.
		Engine.StartPending();
	}

	/// <summary>Carries out one typed command.</summary>
	public void Run(string line)
	{
		// Splits at most once, so a name may hold spaces: "tap Main Camera" gives the command
		// "tap" and the name "Main Camera".
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		// Trim drops any spaces left at the start of the name part.
		string command = words[0], name = words.Length > 1 ? words[1].Trim() : "";
		// Only the wait branch's TryParse fills seconds, with a decimal point in the invariant
		// culture. Each sixtieth of a second becomes one frame, so "wait 0.5" runs Round(30) = 30
		// frames, "wait 0.001" rounds to 0 and runs none, and "wait x" falls through to unknown
		// command.
		float seconds;
		// The branches are tried in order. "look x" is reported as an unknown command, and a name
		// is checked only for tap, enter, exit and shoot. Shooting an object tagged PersonsKill
		// sends OnParticleCollision, with that person, to the Bullets object.
		if (command == "look" && name == "") Look();
		else if (command == "wait" && float.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			for (int frames = (int)Math.Round(seconds * 60); frames > 0; frames--) Engine.Frame(1 / 60f);
		else if (!"tap enter exit shoot".Split(' ').Contains(command)) Console.WriteLine("unknown command: " + line.Trim());
		else if (!objects.ContainsKey(name)) Console.WriteLine("unknown name: " + name);
		else if (command == "tap") Tap(objects[name]);
		else if (command == "enter") Engine.Send(objects[name], "OnTriggerEnter", probe.collider);
		else if (command == "exit") Engine.Send(objects[name], "OnTriggerExit", probe.collider);
		else if (objects[name].tag == "PersonsKill") Engine.Send(objects["Bullets"], "OnParticleCollision", objects[name]);
		else
		{
			// Each shot makes a fresh bullet at the target's position. It is active and has a
			// collider of radius 0.5, so Physics.Raycast can meet it later. It is not entered in
			// objects.
			GameObject bullet = new GameObject("Bullet");
			bullet.tag = objects["BulletPrefab"].tag;
			bullet.transform.position = objects[name].transform.position;
			Engine.Send(objects[name], "OnTriggerEnter", bullet.AddComponent<Collider>());
		}
	}

	/// <summary>As in the engine, a GUI element is hit only while it is shown.</summary>
	void Tap(GameObject target)
	{
		// The cast makes ?? try the GUITexture first and fall back to the GUIText. An object with
		// neither, such as Splash, always gets the messages.
		GUIElement gui = (GUIElement)target.guiTexture ?? target.guiText;
		if (gui != null && !gui.enabled)
		{
			Console.WriteLine(target.name + " is not shown");
			return;
		}
		// Down and then Up go to every script on the object, and a script without OnMouseUp, such
		// as BulletShooting, is skipped for the second.
		Engine.Send(target, "OnMouseDown");
		Engine.Send(target, "OnMouseUp");
	}

	void Look()
	{
		Transform camera = objects["Main Camera"].transform, chase = objects["ChaseCamera"].transform, sniper = objects["Sniper"].transform;
		// Only these clip names are reported. Any other clip, or none, prints an empty animation.
		string[] clips = { "SITTING", "ANIM01", "ANIM02", "ANIM03", "ANIM04" };
		RaycastHit hit = objects["Main Camera"].GetComponent<PerFrameRaycast>().GetHitInfo();
		// Camera.main is the camera on the first object tagged MainCamera.
		Console.WriteLine("camera: position " + camera.position + " rotation " + camera.eulerAngles + " field of view " + Camera.main.fieldOfView.ToString("F1", CultureInfo.InvariantCulture));
		Console.WriteLine("chase camera: position " + chase.position + " rotation " + chase.eulerAngles);
		Console.WriteLine("sniper: rotation " + sniper.eulerAngles + " animation " + clips.FirstOrDefault(c => objects["SniperBody"].animation.IsPlaying(c)));
		Console.WriteLine("targets: sniper " + objects["Sniper"].GetComponent<SmoothLookAtTarget>().target.name + ", camera " + objects["Main Camera"].GetComponent<SmoothLookAt>().target.name);
		// hit.collider counts as false when it is null or destroyed. The distance is printed with
		// two decimals.
		Console.WriteLine("aim: " + (hit.collider ? hit.collider.name + " at " + hit.distance.ToString("F2", CultureInfo.InvariantCulture) : "nothing"));
	}

	static void Main()
	{
		// One scene serves the whole run, and commands are read until input ends.
		Scene scene = new Scene();
		string line;
		while ((line = Console.ReadLine()) != null) scene.Run(line);
	}
}
