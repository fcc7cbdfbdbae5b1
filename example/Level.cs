// The console host: it does the engine's part for the game. It builds the level in code from the game's own
// classes through the UnityEngine stand-in (no scene files; the art is blank), plays one frame per line of keys
// read from standard input and at the end prints the screen as text.
using System;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Level
{
	public const float Frame = 0.02f;
	/// <summary>
	/// The fireball prefab of the current scene. The player, Monster2, FireballEnenemy, Tower and
	/// Boss builders copy this reference, so Build and Bare assign it before making any of them.
	/// </summary>
	static GameObject fireball;

	public static void Main()
	{
		Load();
		// Each line of standard input is one frame. At the end of input ReadLine gives null and
		// the loop stops, so an empty input prints the level exactly as built.
		for (string line; (line = Console.ReadLine()) != null; )
			Play(line);
		Console.Write(Screen());
	}

	// A new game; Finish builds the level again through the same builder.
	public static void Load()
	{
		Engine.Reset();
		Application.levelBuilder = Build;
		Build();
	}

	// An empty scene with only the player in it.
	public static GameObject Bare()
	{
		Engine.Reset();
		fireball = NewFireball();
		return NewPlayer();
	}

	// One frame with the keys held in it: any of left, right, up, down, fire1, fire2.
	public static void Play(string keys)
	{
		// Case is ignored, and keys may be split by spaces or commas with empty entries dropped:
		// "Left,,FIRE1" gives left and fire1. Other words match neither an axis nor a button.
		string[] held = keys.ToLowerInvariant().Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
		// fire1 and fire2 become Fire1 and Fire2, which is "Fire" plus the text after the fourth
		// character. Hold compares these with the last frame's buttons, so a button held on two
		// lines in a row is down only in the first.
		Input.Hold(Axis(held, "left", "right"), Axis(held, "down", "up"),
			held.Where(k => k == "fire1" || k == "fire2").Select(k => "Fire" + k.Substring(4)).ToArray());
		// Input is set before the step so that this frame's scripts read these keys.
		Engine.Step(Frame);
	}

	/// <summary>
	/// Gives -1, 0 or 1. "left right" is 1 - 1 = 0, and "down" alone is 0 - 1 = -1. A key named
	/// twice counts once.
	/// </summary>
	static float Axis(string[] held, string minus, string plus) { return (held.Contains(plus) ? 1 : 0) - (held.Contains(minus) ? 1 : 0); }

	/// <summary>
	/// Each object gets one line: its name and world position, then renderer state, text and
	/// animator parameters where it has them. The player's own line has no shown or hidden part,
	/// because its root carries no Renderer.
	/// </summary>
	public static string Screen()
	{
		StringBuilder screen = new StringBuilder();
		foreach (GameObject go in Engine.Objects)
		{
			screen.Append(go.name).Append(' ').Append(go.transform.position);
			Renderer shown = go.renderer;
			if (shown != null)
				screen.Append(shown.enabled ? " shown" : " hidden").Append(" alpha ").Append(shown.material.color.a.ToString("0.00"));
			TextMesh text = go.GetComponent<TextMesh>();
			if (text != null)
				screen.Append(" text \"").Append(text.text).Append('"');
			Animator animator = go.GetComponent<Animator>();
			if (animator != null)
				foreach (var parameter in animator.parameters)
					screen.Append(' ').Append(parameter.Key).Append('=').Append(parameter.Value);
			screen.AppendLine();
		}
		screen.AppendLine("Kills: " + Manager.Kills);
		screen.AppendLine("Choices: " + string.Join(" ", GameTrack.choice1, GameTrack.choice2, GameTrack.choice3,
			GameTrack.choice4, GameTrack.choice5, GameTrack.choice6, GameTrack.choice7));
		screen.AppendLine("Time scale: " + Time.timeScale);
		return screen.ToString();
	}

	// The level, left to right: the player at 0, decision board 1 at 8, the boards 2 to 7 each 15 beyond its
	// trigger, the story texts between them, then the fader, the slow motion, the final level and the finish.
	static void Build()
	{
		fireball = NewFireball();
		GameObject player = NewPlayer();
		GameObject camera = Make("Main Camera", 0, 0, null);
		camera.AddComponent<CameraBehavior>().player = player;
		camera.AddComponent<CameraFix>();
		GameTrack track = camera.AddComponent<GameTrack>();
		// The four levels are blank prefabs carrying only a Renderer, and they stay out of the
		// scene until instantiated.
		track.fieldLevel = Blank("fieldLevel");
		track.darkForestLevel = Blank("darkForestLevel");
		track.desertLevel = Blank("desertLevel");
		track.grayLevel = Blank("grayLevel");
		// Each wave is a prefab outside the scene. Its enemies are children at offsets local to
		// the wave; for example, the dozen's HumanEnemy sits at (3, 3) from the wave's origin.
		track.dozen = GameObject.Prefab("dozen");
		NewMonster1(track.dozen, 0, 2);
		NewMonster1(track.dozen, 1, -2);
		NewEnemyScript(track.dozen, 2, 0);
		NewHumanEnemy(track.dozen, 3, 3);
		track.forty = GameObject.Prefab("forty");
		NewHumanEnemy(track.forty, 0, 2);
		NewMonster1(track.forty, 1, 0);
		NewMonster3(track.forty, 2, -1);
		NewFireballEnenemy(track.forty, 4, 3);
		track.hundreds = GameObject.Prefab("hundreds");
		NewFireballEnenemy(track.hundreds, 0, 3);
		NewMonster3(track.hundreds, 1, -3);
		NewMonster2(track.hundreds, 2, 0);
		NewEnemyScript(track.hundreds, 3, -2);
		NewTower(track.hundreds, 5, -3);
		track.hundreds2 = GameObject.Prefab("hundreds2");
		NewTower(track.hundreds2, 0, 3);
		NewTower(track.hundreds2, 0, -3);
		NewMonster1(track.hundreds2, 2, 0);
		NewEnemyScript(track.hundreds2, 3, 1);
		track.mighty = GameObject.Prefab("mighty");
		NewMonster2(track.mighty, 0, 0);
		NewTower(track.mighty, 2, 3);
		track.hide = GameObject.Prefab("hide");
		NewTower(track.hide, 3, 4);
		track.midBoss = GameObject.Prefab("midBoss");
		NewBoss(track.midBoss, 0, 0);

		Make("Wall", -10, 0, null).AddComponent<DontLetWalkBack>();
		GameObject group = Make("SelectionTextGroup", -5, 0, null);
		group.AddComponent<SelectionTextGroup>().textHolderPreFab = TextHolder();
		Text("Text07", 4, 4).AddComponent<Text07>();
		Trigger("Text7", 4, 1).AddComponent<Text7>();
		Text("Text01", 0, 5).AddComponent<Text01>();
		Text("Text02", 0, 6).AddComponent<Text02>();
		// Board1 goes into the scene at once. Boards 2 to 7 below are prefabs that their triggers
		// hold.
		NewBoard(1, Make("Board1", 8, 0, null));
		for (int n = 2; n <= 7; n++)
		{
			// Triggers stand 40 apart, starting at 30: n = 2 at 30, n = 3 at 70, up to n = 7 at
			// 230. Even boards get a Decision2 and odd boards a Decision3, so three objects share
			// each of those names.
			GameObject trigger = Trigger(n % 2 == 0 ? "Decision2" : "Decision3", 30 + 40 * (n - 2), 1);
			GameObject board = NewBoard(n, GameObject.Prefab("Board" + n));
			if (n % 2 == 0)
				trigger.AddComponent<Decision2>().decision = board;
			else
				trigger.AddComponent<Decision3>().decision = board;
		}
		Text("Text013", 52, 4).AddComponent<Text013>();
		Text("Text013edit", 52, 3).AddComponent<Text013edit>();
		Trigger("Text013Timer", 50, 1).AddComponent<Text013Timer>();
		Text("Text014", 92, 4).AddComponent<Text014>();
		Trigger("Text014Timer", 90, 1).AddComponent<Text014Timer>();
		Text("Text016", 172, 4).AddComponent<Text016>();
		Trigger("Text016Timer", 170, 1).AddComponent<Text016Timer>();
		Text("Text017", 212, 4).AddComponent<Text017>();
		Trigger("Text017Timer", 210, 1).AddComponent<Text017Timer>();
		// Unlike the other triggers, the fader's trigger also has a Renderer, so Screen shows its
		// alpha.
		GameObject fader = Trigger("SpriteFader", 270, 6);
		fader.AddComponent<Renderer>();
		fader.AddComponent<SpriteFader>();
		Trigger("SlowTime1", 285, 1).AddComponent<SlowTime1>();
		Trigger("SlowTime2", 295, 1).AddComponent<SlowTime2>();
		Trigger("SlowTime3", 305, 1).AddComponent<SlowTime3>();
		Trigger("LoadFinal", 312, 1).AddComponent<LoadFinal>().finLevel = Blank("finalLevel");
		Trigger("Finish", 330, 1).AddComponent<Finish>();
	}

	static GameObject Make(string name, float x, float y, GameObject parent)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	static GameObject Shown(string name, float x, float y, GameObject parent)
	{
		GameObject go = Make(name, x, y, parent);
		go.AddComponent<Renderer>();
		return go;
	}

	static Collider2D Box(GameObject go, float width, float height, bool trigger)
	{
		Collider2D box = go.AddComponent<Collider2D>();
		box.size = new Vector2(width, height);
		box.isTrigger = trigger;
		return box;
	}

	// A tall trigger across the way, so that the player walks into it.
	static GameObject Trigger(string name, float x, float width)
	{
		// The trigger is 20 high and centred on y = 0, so it spans y -10 to 10. At width 1 and x =
		// 30 it covers x 29.5 to 30.5.
		GameObject trigger = Make(name, x, 0, null);
		Box(trigger, width, 20, true);
		return trigger;
	}

	static GameObject Text(string name, float x, float y)
	{
		GameObject text = Shown(name, x, y, null);
		text.AddComponent<TextMesh>();
		return text;
	}

	static GameObject Blank(string name)
	{
		GameObject level = GameObject.Prefab(name);
		level.AddComponent<Renderer>();
		return level;
	}

	/// <summary>
	/// Both children sit at the holder's origin, and TextSetup goes on the holder itself.
	/// </summary>
	static GameObject TextHolder()
	{
		GameObject holder = GameObject.Prefab("TextHolder");
		Shown("BackGroundQuad", 0, 0, holder);
		Shown("DecisionText", 0, 0, holder).AddComponent<TextMesh>();
		holder.AddComponent<TextSetup>();
		return holder;
	}

	static GameObject NewFireball()
	{
		GameObject ball = GameObject.Prefab("Fireball");
		ball.tag = "projectile";
		ball.AddComponent<Renderer>();
		Box(ball, 0.4f, 0.4f, true);
		ball.AddComponent<Fireball>();
		return ball;
	}

	static GameObject NewPlayer()
	{
		GameObject player = Make("Player", 0, 0, null);
		player.tag = "Player";
		player.AddComponent<Rigidbody2D>();
		Box(player, 0.8f, 0.8f, false);
		// This root Animator becomes playerDeath, while the PlayerSprite child gets its own
		// Animator. The root has a solid 0.8 box but no Renderer.
		Animator hurt = player.AddComponent<Animator>();
		Shown("SelectedStar", 0, 0, player);
		Shown("GunHor", 0, 0, player);
		Shown("PlayerSprite", 0, 0, player).AddComponent<Animator>();
		PlayerControl control = player.AddComponent<PlayerControl>();
		control.unitsecondSpeedBase = 8;
		control.unitsecondDashSpeed = 20;
		control.timeDashDuration = 0.3f;
		control.starDistance = 0.6f;
		control.unitsecondFireBallSpeed = 12;
		control.secFireballRate = 0.3f;
		control.secDashTime = 0.25f;
		control.secPunchTime = 0.15f;
		control.lenPunchDistance = 1;
		control.prefabFireball = fireball;
		control.playerDeath = hurt;
		return player;
	}

	// A board of three choices one above another (Ch1 on top), with its Distort.
	static GameObject NewBoard(int n, GameObject board)
	{
		board.AddComponent<Renderer>();
		for (int c = 1; c <= 3; c++)
		{
			// Choices sit at y = 4 - 2c: Ch1 at 2, Ch2 at 0 and Ch3 at -2. Their 1 by 2 boxes meet
			// end to end from y -3 to 3.
			GameObject choice = Shown("Dec" + n + "Ch" + c, 0, 4 - 2 * c, board);
			Box(choice, 1, 2, true);
			// The script is looked up by name in the game's assembly, so a class such as Dec4Ch2
			// must exist there outside any namespace. If it does not, GetType gives null and
			// creating the component throws.
			choice.AddComponent(typeof(GameTrack).Assembly.GetType("Dec" + n + "Ch" + c));
		}
		GameObject distort = Make("Distort", 0, 0, board);
		distort.AddComponent<ParticleSystem>();
		distort.AddComponent<Distort>();
		return board;
	}

	/// <summary>
	/// Every enemy built here is tagged basicEnemy and gets a Rigidbody2D and a 1 by 1 box.
	/// Monster3 and EnemyScript pass trigger as true; the rest have solid boxes.
	/// </summary>
	static GameObject Enemy(string name, GameObject wave, float x, float y, bool trigger)
	{
		GameObject enemy = Shown(name, x, y, wave);
		enemy.tag = "basicEnemy";
		enemy.AddComponent<Rigidbody2D>();
		Box(enemy, 1, 1, trigger);
		return enemy;
	}

	public static Monster1 NewMonster1(GameObject wave, float x, float y)
	{
		GameObject enemy = Enemy("Monster1", wave, x, y, false);
		Monster1 monster = enemy.AddComponent<Monster1>();
		monster.MonsterAnim = enemy.AddComponent<Animator>();
		monster.speed = 1;
		return monster;
	}

	public static Monster2 NewMonster2(GameObject wave, float x, float y)
	{
		GameObject enemy = Enemy("Monster2", wave, x, y, false);
		Monster2 monster = enemy.AddComponent<Monster2>();
		monster.MonsterAnim = enemy.AddComponent<Animator>();
		monster.prefabFireball = fireball;
		return monster;
	}

	public static Monster3 NewMonster3(GameObject wave, float x, float y)
	{
		GameObject enemy = Enemy("Monster3", wave, x, y, true);
		Monster3 monster = enemy.AddComponent<Monster3>();
		monster.Monster3Anim = enemy.AddComponent<Animator>();
		monster.timerMax = 2;
		monster.unitsecondDashSpeed = 8;
		monster.timeDashDuration = 0.3f;
		return monster;
	}

	public static EnemyScript NewEnemyScript(GameObject wave, float x, float y)
	{
		EnemyScript enemy = Enemy("EnemyScript", wave, x, y, true).AddComponent<EnemyScript>();
		enemy.distAggressiveDistance = 4;
		enemy.forcePassiveSpeed = 1.5f;
		enemy.forceAggressiveSpeed = 3;
		return enemy;
	}

	// HumanEnemy and FireballEnenemy are drawn like the player: a star and a walking sprite.
	static GameObject Walker(string name, GameObject wave, float x, float y)
	{
		GameObject enemy = Enemy(name, wave, x, y, false);
		Shown("SelectedStar", 0, 0, enemy);
		Shown("PlayerSprite", 0, 0, enemy).AddComponent<Animator>();
		return enemy;
	}

	public static HumanEnemy NewHumanEnemy(GameObject wave, float x, float y)
	{
		HumanEnemy enemy = Walker("HumanEnemy", wave, x, y).AddComponent<HumanEnemy>();
		enemy.unitsecondSpeedBase = 2.5f;
		enemy.starDistance = 0.5f;
		return enemy;
	}

	public static FireballEnenemy NewFireballEnenemy(GameObject wave, float x, float y)
	{
		FireballEnenemy enemy = Walker("FireballEnenemy", wave, x, y).AddComponent<FireballEnenemy>();
		enemy.unitsecondSpeedBase = 2;
		enemy.starDistance = 0.5f;
		enemy.prefabFireball = fireball;
		enemy.unitsecondFireBallSpeed = 6;
		enemy.secFireballRate = 1.5f;
		enemy.lenFireballDistance = 4;
		return enemy;
	}

	public static Tower NewTower(GameObject wave, float x, float y)
	{
		GameObject enemy = Enemy("Tower", wave, x, y, false);
		// The Turret child sits at the tower's origin and holds COVHolder one unit above it.
		Shown("COVHolder", 0, 1, Make("Turret", 0, 0, enemy));
		Tower tower = enemy.AddComponent<Tower>();
		tower.prefabFireball = fireball;
		tower.unitsecondFireBallSpeed = 5;
		return tower;
	}

	public static Boss NewBoss(GameObject wave, float x, float y)
	{
		// The boss does not go through Enemy, so it gets no tag, Rigidbody2D or collider.
		GameObject boss = Shown("Boss", x, y, wave);
		boss.AddComponent<Animator>();
		Boss script = boss.AddComponent<Boss>();
		script.prefabFireball = fireball;
		return script;
	}
}
