// The level scene Ingame_BK: the chosen dino, the HUD and its pages, and the level template (one for all
// fifteen levels) with the enemy prefabs it spawns. The dino starts at the origin facing +X: the enemies
// stand ahead along +X, the city's props on the street to its right (-Z), the level's own pieces on
// the street to its left (+Z).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Events;
using UnityEngine.UI;
using B = Build;

/// <summary>
/// Builds the in-game level scene in code. RegisterPrefabs hands Engine a named factory for each
/// enemy and for the level template, and each factory builds a fresh object when it is called.
/// Build lays out the game manager with its sounds, the bullet pools, the HUD, the dino holding
/// fifteen hidden models, the pages and the pickups, and wires buttons straight to the components'
/// handlers. Build fills the dino's fifteen level slots from Resources.Load("Level"), the name
/// under which RegisterPrefabs registers Level. The small helpers O, Solid, Unit, Bar and Agent
/// share one placement rule: positions are local to the parent, and boxes stand on the object's
/// ground point.
/// </summary>
public static class LevelScene
{
	/// <summary>
	/// A null parent gives a root object. Otherwise Build.Obj parents with worldPositionStays false
	/// and then sets localPosition, so x, y and z are measured from the parent.
	/// </summary>
	static GameObject O(string name, GameObject parent, float x = 0, float y = 0, float z = 0, bool shown = true)
	{
		return B.Obj(name, parent == null ? null : parent.transform, new Vector3(x, y, z), shown);
	}

	// A solid box standing on the object's ground point.
	static GameObject Solid(GameObject g, float w, float h, string tag = "Untagged")
	{
		// The centre is raised by half the height so the box's bottom sits on the origin: h = 6
		// puts the centre at y = 3, so the box spans y 0 to 6. The width is used for both x and z.
		B.Box(g, new Vector3(w, h, w)).center = new Vector3(0, h / 2, 0);
		g.tag = tag;
		return g;
	}

	// An enemy with a kinematic body (its agent moves it): stomping it counts once, hits on its wreck knock nothing.
	static GameObject Unit(string name, float w, float h, string tag)
	{
		// Unit adds no agent itself: the soldier and attack dino factories add one afterwards,
		// while the drone and robots get none here.
		var g = Solid(B.Obj(name), w, h, tag);
		var r = g.AddComponent<Rigidbody>();
		r.isKinematic = true;
		r.useGravity = false;
		return g;
	}

	// The health bar over a unit: the bar's parent is hidden when the unit dies.
	static GameObject Bar(GameObject g, float y) { return O("Health", O("HealthBar", g, 0, y)); }

	/// <summary>
	/// With the default stop of 0 the agent walks right onto its destination; tanks pass 40 so they
	/// halt that far short.
	/// </summary>
	static NavMeshAgent Agent(GameObject g, float speed, float stop = 0)
	{
		var a = g.AddComponent<NavMeshAgent>();
		a.speed = speed;
		a.stoppingDistance = stop;
		return a;
	}

	/// <summary>
	/// Tanker and rocket launcher share this body. The cannon is a child of the turret, and the
	/// fire point is a child of the cannon 7 ahead on local z, so turning the turret carries both.
	/// Nextmission exists only for rocket launchers, and ChildObjectForBlast is an empty array
	/// rather than null.
	/// </summary>
	static GameObject Tank(string name, bool rocket)
	{
		var g = Solid(B.Obj(name), 8, 6, "militarytanker");
		var t = g.AddComponent<TanksAi>();
		t.m_agent = Agent(g, 5, 40);
		t.RefPoint = O("RefPoint", g, 0, 4);
		t.Uperpart_obj = O("Turret", g, 0, 4);
		t.Cannon_obj = O("Cannon", t.Uperpart_obj);
		t.firepoint = O("FirePoint", t.Cannon_obj, 0, 0, 7);
		t.fireEffect = t.firepoint.AddComponent<ParticleSystem>();
		t.BlastEffect = O("Blast", g, shown: false);
		t.DestroyObj = O("Tracks", g);
		t.HealthObj = Bar(g, 9);
		t.ChildObjectForBlast = new Rigidbody[0];
		t.CoorectionHeight = 5;
		t.IsRocketLauncher = rocket;
		if (rocket) t.Nextmission = O("NextMission", g, shown: false);
		return g;
	}

	public static void RegisterPrefabs()
	{
		Engine.RegisterPrefab("Soldier", () =>
		{
			var g = Unit("Soldier", 6, 8, "Soldier");
			var s = g.AddComponent<SoldierController>();
			s.agent = Agent(g, 6);
			s._animator = g.AddComponent<Animator>();
			s.HealthObj = Bar(g, 10);
			s.Bullet_Pos = O("Gun", g, 0, 5).transform;
			s.Fire_Particle = s.Bullet_Pos.gameObject.AddComponent<ParticleSystem>();
			s.BloodObj = O("Blood", g, shown: false);
			s.DestroyObj = O("Rifle", g);
			s.mf_Walkspeed = 6;
			s.mb_IsActive = true;
			return g;
		});
		Engine.RegisterPrefab("Tanker", () => Tank("Tanker", false));
		Engine.RegisterPrefab("Jeep Launcher", () => Tank("RocketLauncher", true));
		Engine.RegisterPrefab("Drone", () =>
		{
			var g = Unit("Drone", 6, 3, "Drone");
			var d = g.AddComponent<DroneController>();
			d.mg_Canons = new[] { O("CannonL", g, 0, 1.5f, 6), O("CannonR", g, 0, 1.5f, -6) };
			d.mt_FirePos = d.mg_Canons.Select(c => c.transform).ToArray();
			d.FireEffect = d.mg_Canons.Select(c => c.AddComponent<ParticleSystem>()).ToArray();
			d.mg_HealthObj = Bar(g, 5);
			d.mg_BlastEffect = O("Blast", g, shown: false);
			d.mg_EnemyPoint = O("EnemyPoint", g);
			d.mlist_Obj = new List<Rigidbody>();
			d.mf_DisttoShoot = 100;
			d.mf_MainHealth = 50;
			return g;
		});
		Engine.RegisterPrefab("AttackDino", () =>
		{
			var g = Unit("AttackDino", 8, 10, "AttackDino");
			var a = g.AddComponent<AttackDino>();
			Agent(g, 12);
			// The attack clip's events: the bite, and the attack on the building to protect.
			var an = g.AddComponent<Animator>();
			an.AddEvent("AnimCount", 3, "DamgetoPlayer", 1);
			an.AddEvent("AnimCount", 3, "ApplyDamegetoOthers", 3);
			a.mg_HealthObj = Bar(g, 12);
			a.mg_EnemyPoint = O("EnemyPoint", g);
			a.mf_MainHealth = 30;
			a._fDisttoRespond = 120;
			return g;
		});
		// Registers Robot_1 to Robot_6, each with its own factory.
		for (int i = 1; i <= 6; i++)
		{
			// The name is copied inside the loop body because a for loop's i is one variable
			// shared by every iteration. A lambda capturing i would read 7 when it runs, so every
			// robot would be built as Robot_7.
			string name = "Robot_" + i;
			Engine.RegisterPrefab(name, () =>
			{
				var g = Unit(name, 6, 10, "Robot");
				var r = g.AddComponent<Robot_AI>();
				r.HealthObj = Bar(g, 12);
				r.MainHealth = 20;
				return g;
			});
		}
		// Level is passed as a method group, so each request builds a new template.
		Engine.RegisterPrefab("Level", Level);
	}

	// A city prop with its tag; children named with a leading '-' start hidden.
	static GameObject Prop(GameObject parent, string name, string tag, float x, float z, params string[] kids)
	{
		// TrimStart strips the marker, so "-Smoke" makes a hidden child named Smoke. Children keep
		// the order given, which the GetChild calls further down rely on.
		var g = Solid(O(name, parent, x, 0, z), 4, 6, tag);
		foreach (var k in kids) O(k.TrimStart('-'), g, shown: k[0] != '-');
		return g;
	}

	static GameObject Level()
	{
		var lv = B.Obj("Level");
		// The building to protect, with its health bar, blast and the parts it throws.
		var info = lv.AddComponent<LevelInfo>();
		// The hospital sits 120 up the left street (+Z), and its health bar's parent hangs 25
		// above it.
		var hospital = info.mg_Hospital = O("Hospital", lv, 0, 0, 120);
		info.mg_HealthObj = O("Health", O("HospitalHealth", hospital, 0, 25));
		info.mg_BlastEffect = O("HospitalBlast", hospital, shown: false);
		info._rigid = new[] { "Roof", "Wall" }.Select(n => O(n, hospital, 0, 10).AddComponent<Rigidbody>()).ToArray();
		// Kinematic, so physics leaves the roof and wall in place.
		foreach (var r in info._rigid) r.isKinematic = true;
		info.mf_MainHealth = 200;
		hospital.AddComponent<CheckMapobject>().Iconobj = O("HospitalIcon", lv);

		// The enemies ahead: S soldier, R robot, A attack dino, T tanker, L rocket launcher, D drone (at x, z).
		var enemies = O("Enemies", lv);
		// Each token is a type letter followed by x,z. The trailing space in the first literal
		// separates D820,0 from T900,-6; without it the two would merge into one token that fails
		// to parse. The list holds 23 spawn points, from x 220 to 1380.
		foreach (var e in ("S220,5 S220,-5 A320,0 R400,4 R400,-4 S480,5 S480,-5 T580,0 S660,5 S660,-5 R740,4 R740,-4 D820,0 "
			+ "T900,-6 L900,6 S980,5 S980,-5 A1060,0 R1140,4 R1140,-4 D1220,0 T1300,0 S1380,0").Split(' '))
		{
			// The letter's position in "STLDRA" is cast to the enum, so this relies on the enum's
			// first six values following that order: 'D' gives 3, which must be Drone.
			var type = (CreatEnemy.e_ObjType)"STLDRA".IndexOf(e[0]);
			// The parse uses the invariant culture so the numbers read the same whatever the
			// device's locale is. For "D820,0" it gives [820, 0].
			var at = e.Substring(1).Split(',').Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
			// The object is named after the enum value, such as DronePoint. Only drone points are
			// raised 5 off the ground.
			O(type + "Point", enemies, at[0], type == CreatEnemy.e_ObjType.Drone ? 5 : 0, at[1]).AddComponent<CreatEnemy>().m_ObjType = type;
		}

		// The city's props down the street on the right, 10 apart.
		var city = O("City", lv);
		Prop(city, "StreetLight", "StreetLight", 0, -20);
		Prop(city, "PalmTree", "Tree_Palm", 0, -30);
		Prop(city, "BigTree", "Tree_Big", 0, -40);
		Prop(city, "Van", "Vehicle", 0, -50, "-Smoke");
		Prop(city, "Man", "People", 0, -60).AddComponent<Animator>();
		Prop(city, "Dumpster", "Dumpster", 0, -70, "-Fire", "Lid");
		Prop(city, "BusStation", "busstation", 0, -80, "-Glass");
		// Pole is child 0, so GetChild(1) is Blades, which turns at zz = 180.
		var blades = Prop(city, "Fan", "Fan", 0, -90, "Pole", "Blades").transform.GetChild(1).gameObject.AddComponent<rotator>();
		blades.zz = 180;
		// Child 0 is Arrow and child 1 is the hidden Water, so the hydrant's BlastEffect is the
		// water that starts hidden.
		var hydrant = Prop(city, "Hydrant", "Hydrant", 0, -100, "Arrow", "-Water").AddComponent<BarrelBlast>();
		hydrant.DestroyBlasterArrow = hydrant.transform.GetChild(0).gameObject;
		hydrant.BlastEffect = hydrant.transform.GetChild(1).gameObject;
		Prop(city, "Breath", "breath", 0, -110);
		foreach (var a in new[] { "Cow", "Stag" })
		{
			// The cow stands at -120 and the stag at -130, continuing the 10-apart spacing.
			var animal = Prop(city, a, a, 0, a == "Cow" ? -120 : -130);
			animal.AddComponent<Animator>();
			animal.AddComponent<RoamAnim1>();
		}

		// The level's own pieces up the street on the left.
		var own = O("Pieces", lv);
		var path = own.AddComponent<LineDraw_Dallelix>();
		// The path points are named Path0, Path60 and Path120, at those z positions.
		path.pathobjects = new[] { 0, 60, 120 }.Select(z => O("Path" + z, own, 0, 0, z).transform).ToArray();
		O("Dino_OLD", own, -60, 0, 60);
		var jeep = O("Jeep", own, -60, 0, 200);
		Agent(jeep, 8);
		var jc = jeep.AddComponent<JeepController>();
		jc.Gun = O("Gun", jeep, 0, 3);
		jc.Bullet_Pos = O("Muzzle", jc.Gun, 0, 0, 3);
		jc.Muzzle_Effect = O("Flash", jc.Bullet_Pos);
		// Tyres 0 and 1 sit at x -2 and tyres 2 and 3 at x 2. Even indices sit at z -3 and odd
		// ones at z 3, so tyre 0 is (-2,1,-3) and tyre 3 is (2,1,3).
		jc.VehicleTyres = Enumerable.Range(0, 4).Select(i => O("Tyre" + i, jeep, i < 2 ? -2 : 2, 1, i % 2 == 0 ? -3 : 3)).ToArray();
		jc.TyreRotation_Speed = 300;
		jc.Vehicle_Speed = 8;
		jc.mb_IsActive = true;
		jeep.AddComponent<CheckMapobject>().Iconobj = O("JeepIcon", own);
		foreach (var x in new[] { -15, 15 })
		{
			var walker = Solid(O("Walker", own, x, 0, 40), 2, 6, "People");
			walker.AddComponent<Animator>();
			walker.AddComponent<PeopleRunning>();
		}
		var wanderer = Solid(O("Wanderer", own, -30, 0, 90), 2, 6, "People");
		wanderer.AddComponent<Animator>();
		Agent(wanderer, 3);
		wanderer.AddComponent<NaviMeshManager>().isHumann = true;
		var route = O("CarRoute", own, 40, 0, 150);
		// Fourteen stops lie on a radius-20 circle around the route, 0.45 rad apart. 14 × 0.45 =
		// 6.3 rad, just over a full turn, so the last stop, at 5.85 rad, lands a little short of
		// Stop0 and closes the loop.
		for (int i = 0; i < 14; i++) O("Stop" + i, route, 20 * Mathf.Cos(i * 0.45f), 0, 20 * Mathf.Sin(i * 0.45f));
		// The taxi starts at (60,0,150), which is Stop0: the route at (40,0,150) plus (20·cos 0,
		// 0, 20·sin 0).
		var taxi = Prop(own, "Taxi", "Vehicle", 60, 150, "-Smoke");
		Agent(taxi, 6);
		taxi.AddComponent<NaviMeshManager>().RefPontObj = route;
		var car = Prop(own, "Car", "Vehicle", 30, 70, "-Smoke");
		car.AddComponent<Animator>().AddEvent("AnimCount", 0, "ChangeSpeed", 5);
		car.AddComponent<CarSpeedControoler>();
		var crate = O("Crate", own, -20, 0, 140);
		// The crate's own Rigidbody is what ApplyForce_obj pushes.
		crate.AddComponent<ApplyForce_obj>().obj = crate.AddComponent<Rigidbody>();
		var tower = O("TowerGun", own, 30, 8, 250).AddComponent<TowerGunsAi>();
		tower.firepoint = O("FirePoint", tower.gameObject, 0, 0, 6);
		tower.fireEffect = tower.firepoint.AddComponent<ParticleSystem>();
		tower.BlastEffect = O("Blast", tower.gameObject, shown: false);
		tower.HealthObj = Bar(tower.gameObject, 5);
		return lv;
	}

	/// <summary>
	/// Each model starts hidden and tagged Player. Its camera spots sit behind or beside it and
	/// look at (0,5,0), the model's spot at build time, because LookAt takes a world point.
	/// </summary>
	static GameObject MakeDino(GameObject root, int i)
	{
		var d = O("Dino" + i, root, shown: false);
		d.tag = "Player";
		d.AddComponent<Animation>();
		var o = d.AddComponent<Dino_Obj>();
		o.CamPos = new[] { O("CamPos0", d, -30, 15, 0), O("CamPos1", d, -15, 8, 15), O("CamPos2", d, -45, 25, 0) };
		foreach (var c in o.CamPos) c.transform.LookAt(new Vector3(0, 5, 0));
		// Far ahead, so the bullets homing on it for their first half second fly straight.
		o.TargetPoint = O("TargetPoint", d, 450, 6, 0);
		o.MyCannon = new[] { O("CannonL", d, 6, 6, 3), O("CannonR", d, 6, 6, -3) };
		// One BulletGenrator sits on each cannon, all aimed at the one TargetPoint. ShootPoint
		// keeps MyCannon's order: left, then right.
		o.ShootPoint = o.MyCannon.Select(c =>
		{
			var g = c.AddComponent<BulletGenrator>();
			g.FireeEffect = c.AddComponent<ParticleSystem>();
			g.TargetPos = o.TargetPoint.transform;
			return g;
		}).ToArray();
		return d;
	}

	/// <summary>
	/// Makes n hidden bullets in one parent: gravity off, a trigger box, and hidden explosion and
	/// blood children.
	/// </summary>
	static GameObject Pool(string name, GameObject parent, int n)
	{
		var p = O(name, parent);
		for (int i = 0; i < n; i++)
		{
			var b = O("Bullet", p, shown: false);
			b.layer = 15;
			b.AddComponent<Rigidbody>().useGravity = false;
			B.Box(b, Vector3.one, true);
			var m = b.AddComponent<MyBullet>();
			m.ExploPtcl = O("Explosion", b, shown: false);
			m.BloodParticle = O("BloodHit", b, shown: false);
		}
		return p;
	}

	// A mission row: child 0 the target's icon, child 1 its label.
	static GameObject[] Rows(GameObject parent, string label)
	{
		// Range(1, 4) gives rows 1 to 4, so the label "Task" makes TaskRow1 to TaskRow4, each
		// holding an Icon and a Task1 to Task4 text.
		return Enumerable.Range(1, 4).Select(i =>
		{
			var r = O(label + "Row" + i, parent);
			B.Picture("Icon", r.transform);
			B.Label(label + i, r.transform, "Target " + i);
			return r;
		}).ToArray();
	}

	public static void Build()
	{
		var ads = B.Add<AdManager>("AdManager");
		var gm = O("GameManager", null);
		var pa = gm.AddComponent<PlayArea>();
		gm.AddComponent<GameTimerHandler>();
		var task = O("MissionsTask", gm);
		task.AddComponent<CityTaskScript>();
		pa.MissionsTask = task;
		var snd = O("Sounds", null);
		// S gives the sound's GameObject and A gives its AudioSource, because some PlayArea fields
		// take one and some the other. Each makes a separate object under Sounds with a clip of
		// length 1.
		GameObject S(string n) { var g = O(n, snd); B.Sound(g, 1); return g; }
		AudioSource A(string n) { return S(n).GetComponent<AudioSource>(); }
		pa.Sound_TimeUp = S("TimeUp");
		pa.Sound_LevelComp = S("LevelComp");
		pa.Sound_LevelComp2 = S("LevelComp2");
		pa.Sound_LevelFail = S("LevelFail");
		pa.Sound_LevelFail2 = S("LevelFail2");
		pa.Sound_Blast1 = A("Blast1");
		pa.Sound_Blast2 = A("Blast2");
		pa.Sound_Human = A("Human");
		pa.Sound_Button = A("ButtonSound");

		var bt = B.Add<BulletType>("BulletType");
		bt.Sound_Bullet = B.Sound(bt.gameObject, 0.2f);
		// The player's pool holds 48 bullets and the AI's pool 22.
		bt.AllBullets = Pool("AllBullets", bt.gameObject, 48);
		bt.AllBullets_Ai = Pool("AllBullets_Ai", bt.gameObject, 22);

		// The HUD.
		var ui = O("Canvas", null);
		var hud = O("HUD", ui);
		hud.AddComponent<GamePlayScript>().MissionsObj_ui = Rows(hud, "Task");
		pa.Text_TargetCount = B.Label("TargetCount", hud.transform);
		pa.Text_Time = O("Time", hud).AddComponent<GUIText>();
		var damage = B.Label("Damage", hud.transform, "Damage   0");
		var health = B.Picture("HealthBar", hud.transform);
		var help = B.Label("HelpText", hud.transform);
		var tu = gm.AddComponent<Text_Up>();
		tu.TextObj = B.Label("TextUp", hud.transform).gameObject;
		tu.TextObj.SetActive(false);
		var blood = pa.mg_BloodEffect = O("Blood", ui);
		var fade = blood.AddComponent<FadeInOut>();
		var splash = B.Picture("BloodImage", blood.transform);
		// The splash is red with zero alpha, so it starts invisible.
		splash.color = new Color(1, 0, 0, 0);
		fade.FadeImage = splash.gameObject;

		// The dino: the controller moves this object; the chosen one of the fifteen inside it is shown.
		var dino = O("Dino", null);
		var dc = dino.AddComponent<DinoController>();
		var body = dino.AddComponent<Rigidbody>();
		body.mass = 300;
		// FreezeRotation stops collisions from tipping the 300-mass body over.
		body.constraints = RigidbodyConstraints.FreezeRotation;
		// The root's box is 8 wide and 10 high, and Solid's default leaves the root Untagged; the
		// Player tag is on the models inside it.
		Solid(dino, 8, 10);
		dino.AddComponent<DinoCollider>().Text_ScoreInGame = damage;
		// The idle clip's event barks now and then.
		dc.TempDino = dino.AddComponent<Animator>();
		dc.TempDino.AddEvent("AnimCount", 0, "barkSound", 6);
		dino.AddComponent<DinoSoundController>().barkSnd = B.Sound(dino, 1);
		// Dino0 to Dino14 are all built hidden by MakeDino.
		dc.MyDino = Enumerable.Range(0, 15).Select(i => MakeDino(dino, i)).ToArray();
		dc.Sound_FootStep = S("FootStep");
		dc.MyHelpText = help;
		dc.HealthObj_ui = health;
		var pivot = O("CameraPivot", dino);
		// The camera hangs under a pivot that is a child of the dino, so it follows the dino;
		// MyFirstPersonCamera works from that pivot.
		var cam = dc.MyCameraa = O("GameCamera", pivot);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		gm.AddComponent<MyFirstPersonCamera>().OriginTransform = pivot.transform;
		var cs = gm.AddComponent<CamScript>();
		cs.Target = cam;
		dc.LineObjM = O("PathLine", null).AddComponent<LineRenderer>();
		dc._gEnvironment = O("Environment", null, shown: false);
		dc.MyDinoPlaces = O("Levels", null);
		// One loaded template fills all fifteen level slots.
		dc.LevelsObj = Enumerable.Repeat((GameObject)Resources.Load("Level"), 15).ToArray();
		// Repeat evaluates its argument once, so all fifteen entries point at a single StartPose
		// transform.
		dc.mt_DinoPos = Enumerable.Repeat(O("StartPose", null).transform, 15).ToArray();

		// The HUD's controls.
		var fire = B.Button("Fire", hud.transform, (UnityAction)null).gameObject;
		Controls.Add(fire, bt.StartShooting, bt.StopShooting);
		B.Button("Jump", hud.transform, dc.JumpFromButton);
		B.Button("Camera", hud.transform, cs.BtnClick);
		B.Button("Pause", hud.transform, pa.PauseClick);
		var pad = O("TouchJump", hud).AddComponent<GUITexture>();
		pad.screenRect = new Rect(1100, 60, 120, 120);
		pad.gameObject.AddComponent<ButtonB>().buttonName = "Jump";

		// The pages.
		var mission = O("MissionPage", ui);
		var lm = mission.AddComponent<LevelMissionpage>();
		lm.MyLevelMissionSprite = new List<Sprite>();
		lm.MissionTime_txt = B.Label("MissionTime", mission.transform);
		lm.MissionsObj = Rows(mission, "Mission");
		lm.Soldier_image = B.Sprite("Soldier");
		lm.AttackDino_image = B.Sprite("AttackDino");
		lm.Robot_image = B.Sprite("Robot");
		lm.Tanker_image = B.Sprite("Tanker");
		lm.Drone_image = B.Sprite("Drone");
		lm.statue1_image = B.Sprite("Statue");
		B.Button("Play", mission.transform, lm.PlayGame);

		var pause = pa.PausePage = O("PausePage", ui, shown: false);
		// Resume does not call a method directly; it sends PauseOut to PlayArea's object.
		B.Button("Resume", pause.transform, () => pa.SendMessage("PauseOut"));
		var cont = O("ContinuePopup", ui, shown: false);
		// Inside the hidden continue popup the first fail popup is shown and the second stays
		// hidden, so opening the container shows the first.
		pa.PopUpLevelFail = O("PopUpLevelFail", cont);
		pa.Failmsg_txt = B.Label("FailMsg", pa.PopUpLevelFail.transform);
		pa.PopUpLevel2Fail = O("PopUpLevel2Fail", cont, shown: false);
		B.Button("WatchVideo", cont.transform, pa.ResumeGamePlay);
		B.Button("DummyResume", cont.transform, pa.DummyResume);
		B.Button("CloseTimePop", cont.transform, pa.CloseTimePop);
		var fail = pa.LevelFailPage = O("LevelFailPage", ui, shown: false);
		B.Label("Failed", fail.transform, "Level Failed");
		// The pause page and the fail page get the same Retry and Home handlers.
		foreach (var page in new[] { pause, fail })
		{
			B.Button("Retry", page.transform, pa.RetryLevel);
			B.Button("Home", page.transform, pa.HomePage);
		}
		var lc = pa.LevelCompletePage = O("LevelCompletePage", ui, shown: false);
		var lcp = lc.AddComponent<Levelcompletepage>();
		lcp.movefrom_obj = new[] { B.Label("Complete", lc.transform, "Level Complete").gameObject };
		// The assignments inside the initializers set the page's text fields and collect their
		// objects in one step.
		lcp.fromLeft_obj = new[] { (lcp.LevelScore = B.Label("LevelScore", lc.transform)).gameObject,
			(lcp.Coinsearned = B.Label("CoinsEarned", lc.transform)).gameObject, (lcp.RewardCoins = B.Label("RewardCoins", lc.transform)).gameObject };
		lcp.fromRight_obj = new[] { (lcp.CoinsTxt = B.Label("Coins", lc.transform)).gameObject };
		// An empty array rather than null.
		lcp.fromDown_obj = new GameObject[0];
		lcp.scalefrom_obj = new[] { B.Button("Nextlevel", lc.transform, lcp.ButtonClicks).gameObject,
			B.Button("charaselect", lc.transform, lcp.ButtonClicks).gameObject, B.Button("Facebook", lc.transform, pa.Call_FBShare).gameObject };
		// Item 2 unlocks the levels and item 1 the upgrades, the same numbers the menu's store
		// uses.
		pa.mg_BtnUnlockAllLevels = B.Button("UnlockAllLevels", lc.transform, () => ads.BuyItem(2)).gameObject;
		pa.mg_BtnUnlockAllUpgrades = B.Button("UnlockAllUpgrades", lc.transform, () => ads.BuyItem(1)).gameObject;
		var mc = pa.MissionCompletePage = O("MissionCompletePage", ui, shown: false);
		B.Label("MissionComplete", mc.transform, "Mission Complete");
		B.Button("CloseMissionCompletpage", mc.transform, pa.CloseMissionCompletpage);

		// Pickups by the left street, tapped to take them, and an explosive with rdx boxes beside it.
		var note = B.Picture("NoteBG", hud.transform);
		note.gameObject.SetActive(false);
		// Each note label starts hidden, as the shared background does.
		Text Note(string n, string text) { var t = B.Label(n, hud.transform, text); t.gameObject.SetActive(false); return t; }
		Hit_Rdx Pick(string n, float x, float z)
		{
			var g = O(n, null, x, 0, z);
			// The 2-unit box is centred 1 up so it rests on the ground.
			B.Box(g, new Vector3(2, 2, 2)).center = Vector3.up;
			var r = g.AddComponent<Hit_Rdx>();
			r.TextBGImg = note;
			// With up set to null only the press fires BlastObject; the release finds null and its
			// ?.Invoke does nothing.
			Controls.Add(g, r.BlastObject, null);
			return r;
		}
		// The three pickups stand 5 apart along z at x -15: coins at 20, medkit at 25, energy at
		// 30.
		var coins = Pick("Coins", -15, 20);
		coins.IsCoins_obj = true;
		coins.CashDisplayText = Note("CashNote", "+1000 Coins");
		var medkit = Pick("Medkit", -15, 25);
		medkit.IsHelath_obj = true;
		medkit.RefillEnergy = Note("HealthNote", "Health Refilled");
		var energy = Pick("Energy", -15, 30);
		energy.IsLivesEnergy_obj = true;
		energy.EnergyBar = Note("EnergyNote", "Energy +1");
		var bomb = Pick("Explosive", 15, 30);
		bomb.blastParticle = O("Fireball", bomb.gameObject, shown: false);
		bomb.objectBlastMaterial = new Material();
		bomb.gameObject.AddComponent<MeshRenderer>();
		bomb.gameObject.AddComponent<Rigidbody>();
		// The two rdx boxes flank the explosive at x 12 and 18 on its z of 30, with gravity off
		// and a trigger collider.
		foreach (var x in new[] { 12, 18 })
		{
			var box = O("RdxBox", null, x, 0, 30);
			box.tag = "rdxBox";
			box.AddComponent<Rigidbody>().useGravity = false;
			B.Box(box, Vector3.one, true).center = Vector3.up;
		}
	}
}
