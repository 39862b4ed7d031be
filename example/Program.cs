/*
 * Runs the game as a console loop. Start registers a builder for each of three scenes and loads
 * the menu. Each input line then goes to Line, which sets the input state, applies menu clicks and
 * advances the engine a given number of 1/60 s frames. After each line that doesn't end the game,
 * Print writes the game time, the loaded level and every live object's position with its Animator
 * flags that are on. The level builders make prefabs and scene objects with small helpers and wire
 * behaviours together by setting their fields.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

Game.Start();
// The loop ends silently at end of input, or prints "quit" after a line that leaves the game
// quitting; Print is the loop's iterator, so it follows every line that keeps going.
for (string line; (line = Console.ReadLine()) != null; Game.Print())
	if (!Game.Line(line))
	{
		Console.WriteLine("quit");
		break;
	}

public static class Game
{
	/// <summary>
	/// Assigning by key replaces earlier entries, so calling Start again, as every test does,
	/// re-registers the scenes instead of failing.
	/// </summary>
	public static void Start()
	{
		Scene("menu", () => new GameObject("menu").AddComponent<menu>());
		Scene("level1", Level1);
		Scene("level2", Level2);
		Engine.Load("menu");
	}

	/// <summary>
	/// A line is a frame count followed by tokens: "60 Horizontal=1 Jump" sets axis Horizontal to
	/// 1, holds Jump and runs 60 frames, one second of game time. Input is cleared first, so
	/// anything not named counts as released; an empty line runs no frames, and a first word that
	/// isn't an integer makes int.Parse throw.
	/// </summary>
	public static bool Line(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		Input.axes.Clear();
		Input.held.Clear();
		// Looked up before stepping; outside the menu scene it is null and clicks do nothing.
		var m = GameObject.Find("menu")?.GetComponent<menu>();
		foreach (var w in words.Skip(1))
		{
			// Only a token with exactly one '=' is an axis, parsed with the invariant culture so
			// "0.5" reads the same in any locale; any other token is a held button.
			var axis = w.Split('=');
			if (w == "click:play") m?.play();
			else if (w == "click:quit") m?.quit();
			else if (axis.Length == 2) Input.axes[axis[0]] = float.Parse(axis[1], CultureInfo.InvariantCulture);
			else Input.held.Add(w);
		}
		// Stops early once quitting is set, so no frames run after a quit; a zero or negative
		// count runs none.
		for (int i = words.Length > 0 ? int.Parse(words[0]) : 0; i > 0 && !Application.quitting; i--)
			Engine.Step(1 / 60f);
		return !Application.quitting;
	}

	public static void Print()
	{
		Console.WriteLine(FormattableString.Invariant($"t={Time.time:0.00} {Application.loadedLevelName}"));
		foreach (var o in Engine.objects)
		{
			var p = o.transform.position;
			var on = o.GetComponent<Animator>()?.bools.Where(b => b.Value).Select(b => " " + b.Key);
			Console.WriteLine(FormattableString.Invariant($"  {o.name} ({p.x:0.00}, {p.y:0.00})") + string.Concat(on ?? new string[0]));
		}
	}

	static void Scene(string name, Action build)
	{
		Application.levels[name] = () =>
		{
			Console.WriteLine(name + " loaded");
			build();
		};
	}

	static GameObject Make(string name, float x, float y, bool prefab = false)
	{
		var o = new GameObject(name, prefab);
		o.transform.position = new Vector3(x, y, 0);
		return o;
	}

	/// <summary>
	/// Position is the box centre: Box("floor", 10, -0.5f, 60, 1) spans x -20 to 40 with its top at
	/// y 0, where a 1-unit player at y 0.5 rests.
	/// </summary>
	static GameObject Box(string name, float x, float y, float w = 1, float h = 1, string tag = "Untagged", bool prefab = false)
	{
		var o = Make(name, x, y, prefab);
		o.tag = tag;
		o.AddComponent<Collider2D>().size = new Vector2(w, h);
		return o;
	}

	static GameObject Bullet(string name) => Box(name, 0, 0, 0.5f, 0.5f, "PlayerBullet", true);

	static GameObject Enemy(string name, float x, float y)
	{
		var o = Box(name, x, y, tag: "bad");
		o.AddComponent<Animator>();
		return o;
	}

	static GameObject Player(float y)
	{
		var p = Box("player", 0, y, tag: "Player");
		p.AddComponent<Animator>();
		return p;
	}

	static void Follow(GameObject p, string level)
	{
		p.AddComponent<vidas>().reiniarCena = level;
		p.AddComponent<Rastreador>();
		p.AddComponent<Rastreadory>();
		var cam = Make("camera", 0, p.transform.position.y);
		cam.transform.position += new Vector3(0, 0, -10);
		cam.AddComponent<Acompanhar>();
	}

	static GameObject Gun(string name, GameObject p, float dx)
	{
		var at = p.transform.position;
		var g = Make(name, at.x + dx, at.y);
		// The parent setter keeps the world position, so the gun stays dx to the side of the
		// player and moves with it from then on.
		g.transform.parent = p.transform;
		return g;
	}

	static void Level1()
	{
		Box("floor", 10, -0.5f, 60, 1);
		var p = Player(0.5f);
		p.AddComponent<novaMovimenta>();
		var jumpSound = Make("jumpSound", 0, 0, true);
		jumpSound.AddComponent<puloSomDestroi>();
		p.AddComponent<jump>().som = jumpSound;
		Follow(p, "level1");
		var shot = Make("shot", 0, 0, true);
		shot.AddComponent<destroiSom>();
		var right = Gun("gunRight", p, 1).AddComponent<tiroDireita>();
		right.projectile = Bullet("bullet");
		right.projectile.AddComponent<bala>().speed = 10;
		right.som = shot;
		var left = Gun("gunLeft", p, -1).AddComponent<tiroEsquerda>();
		left.projectile = Bullet("bulletLeft");
		left.projectile.AddComponent<balaEsquerda>().speed = -10;
		left.som = shot;
		var slug = Enemy("slug", 17, 0.5f).AddComponent<lesmaMovimentos>();
		slug.limiteum = 14;
		slug.limitedois = 20;
		slug.RaivaLimiteUm = 8;
		slug.Speed = 2;
		var grasshopper = Enemy("grasshopper", -8, 0.5f);
		grasshopper.AddComponent<MovimentoGafanhoto>().anim = grasshopper.GetComponent<Animator>();
		var death = grasshopper.AddComponent<morteGafanhoto>();
		death.projectile = Make("body", 0, 0, true);
		death.projectile.AddComponent<destroiCorpo>();
		death.projectile.AddComponent<CorpoLesmaMorta>();
		death.pontos = Make("points", 0, 0, true);
		death.pontos.AddComponent<destroi>();
		Box("exit", 38, 1.2f).AddComponent<mudaLevel>().proximoLevel = "level2";
	}

	static void Level2()
	{
		// This floor spans x -15 to 30 with its top at y 55, so the player at 55.5 stands on it.
		Box("floor", 7.5f, 54.5f, 45, 1);
		var p = Player(55.5f);
		var walk = p.AddComponent<movimentação>();
		walk.limiteXUm = -10;
		walk.limiteXDois = 40;
		walk.reiniarCena = "level2";
		p.AddComponent<novoPulo>();
		Follow(p, "level2");
		var gun = Gun("gun", p, 1);
		var seeker = Bullet("seeker");
		seeker.AddComponent<buscaBala>().speed = 10;
		gun.AddComponent<tiro>().projectile = seeker;
		var bullet = Bullet("bullet");
		bullet.AddComponent<bala>().speed = 10;
		gun.AddComponent<buscaPiso>().projectile = bullet;
		var grasshopper = Enemy("grasshopper", 8, 55.5f);
		var patrol = grasshopper.AddComponent<GafanhotoMovimento>();
		patrol.limiteum = 6;
		patrol.limitedois = 10;
		patrol.RaivaLimiteUm = 3;
		patrol.Speed = 2;
		grasshopper.AddComponent<aApagar>().anim = grasshopper.GetComponent<Animator>();
		var slug = Enemy("slug", 15, 55.5f);
		var mood = slug.AddComponent<lesma>();
		mood.limiteum = 13;
		mood.limitedois = 18;
		mood.RaivaLimiteUm = 3;
		mood.Speed = 2;
		slug.AddComponent<morteLesma>();
		Enemy("hopper", -13, 55.5f).AddComponent<apagar>();
		var snail = Make("snail", -12, 55.5f);
		snail.AddComponent<Animator>();
		snail.AddComponent<movimentoCaracol>().anim = snail.GetComponent<Animator>();
	}
}
