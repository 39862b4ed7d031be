/*
 * Drives the game through Game.Line as the console does and checks positions, Animator flags and
 * how many clones of a name exist. Engine, input and scene state is static and shared, so test
 * parallelization is off and each test begins with Load, which re-registers the scenes, clears the
 * quit flag and builds a fresh level. Until repeats one-frame lines with the same input until its
 * condition holds or 3000 frames pass, so a condition that never comes true fails at the next
 * assertion instead of hanging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// Clears quitting, which MenuPlaysAndQuits leaves set; returns null for the menu, which has no
	/// player.
	/// </summary>
	static GameObject Load(string level)
	{
		Game.Start();
		Application.quitting = false;
		Engine.Load(level);
		return GameObject.Find("player");
	}

	static void Run(string line) => Game.Line(line);

	static void Until(Func<bool> done, string input)
	{
		for (int i = 0; i < 3000 && !done(); i++)
			Run("1 " + input);
	}

	static GameObject Find(string name) => GameObject.Find(name);
	static int Count(string name) => Engine.objects.Count(o => o.name == name);
	static bool On(GameObject o, string name) => o.GetComponent<Animator>().GetBool(name);
	static Vector3 At(GameObject o) => o.transform.position;

	[Fact]
	public void WalkMovesAndAnimates()
	{
		var p = Load("level1");
		Run("60 Horizontal=1");
		// Ten units in 60 frames, that is one second at Horizontal=1.
		Assert.Equal(10, At(p).x, 2);
		Assert.True(On(p, "direita") && !On(p, "esquerda"));
		Run("1 Horizontal=-1");
		Assert.True(On(p, "esquerda") && !On(p, "direita"));
		Run("1");
		Assert.False(On(p, "esquerda") || On(p, "direita"));
		Run("1 Horizontal=1 Fire1=1");
		Assert.True(On(p, "tiroDireita") && !On(p, "direita"));
		Run("1 Horizontal=-1 Fire1=-1");
		Assert.True(On(p, "tiroEsquerda") && !On(p, "tiroDireita") && !On(p, "esquerda"));
	}

	[Fact]
	public void BoundedWalkTurnsBackAndFallRestarts()
	{
		var p = Load("level2");
		Run("30");
		Run("1 Jump Horizontal=1");
		Until(() => Find("player") != p, "Horizontal=1");
		// The old player is between y 54 and 54.8, beyond x 30 where the floor ends, when the
		// reload replaces it; the new one then stops near x -10, the limiteXUm Level2 sets.
		Assert.InRange(At(p).y, 54f, 54.8f);
		Assert.True(At(p).x > 30);
		Assert.False(On(p, "pm"));
		Assert.Equal("level2", Application.loadedLevelName);
		p = Find("player");
		Run("120 Horizontal=-1");
		Assert.InRange(At(p).x, -10.2f, -9.8f);
	}

	[Fact]
	public void JumpRisesWithSoundAndLands()
	{
		var p = Load("level1");
		p.layer = 8;
		Run("30");
		var y = At(p).y;
		Run("1 Jump");
		Run("20");
		Assert.True(At(p).y > y + 1);
		Assert.Equal(1, Count("jumpSound(Clone)"));
		Run("1 Jump");
		// Jumping again in mid-air adds no second sound clone; the first lasts a second, so it is
		// still the only one.
		Assert.Equal(1, Count("jumpSound(Clone)"));
		Run("150");
		Assert.Equal(y, At(p).y, 2);
	}

	[Fact]
	public void NewJumpRisesAndLands()
	{
		var p = Load("level2");
		p.layer = 8;
		Run("30");
		var y = At(p).y;
		Run("1 Jump");
		Run("20");
		Assert.True(At(p).y > y + 1);
		Run("150");
		Assert.Equal(y, At(p).y, 2);
	}

	[Fact]
	public void TimedShotsKeepTheirCooldown()
	{
		Load("level1");
		Run("40 Fire1=1");
		// A clone lives about a second, so counts here equal shots fired: one within 40 frames,
		// none in the next 30, a second within the 10 after.
		Assert.Equal(1, Count("bullet(Clone)"));
		Assert.Equal(1, Count("shot(Clone)"));
		Run("30 Fire1=1");
		Assert.Equal(1, Count("bullet(Clone)"));
		Run("10 Fire1=1");
		Assert.Equal(2, Count("bullet(Clone)"));
		Run("30 Fire1=-1");
		Assert.Equal(1, Count("bulletLeft(Clone)"));
	}

	[Fact]
	public void FrameCountedShots()
	{
		Load("level2");
		Run("120 Horizontal=-1");
		Run("1 Fire1=-1");
		// Seekers come 31 frames apart: one on the first frame, none in the next 30, another on
		// the 32nd.
		Assert.Equal(1, Count("seeker(Clone)"));
		Run("30 Fire1=-1");
		Assert.Equal(1, Count("seeker(Clone)"));
		Run("1 Fire1=-1");
		Assert.Equal(2, Count("seeker(Clone)"));
		Run("4");
		Run("1 Fire1=1");
		// Plain bullets come 30 or 31 frames apart.
		Assert.Equal(1, Count("bullet(Clone)"));
		Run("29 Fire1=1");
		Assert.Equal(1, Count("bullet(Clone)"));
		Run("2 Fire1=1");
		Assert.Equal(2, Count("bullet(Clone)"));
	}

	[Fact]
	public void BulletsFlyOneSecondAndGoOnTouch()
	{
		Load("level1");
		Run("40 Fire1=1");
		Run("1 Fire1=-1");
		GameObject right = Find("bullet(Clone)"), left = Find("bulletLeft(Clone)");
		float x = At(right).x, xLeft = At(left).x;
		Run("30");
		// At speed 10, 30 frames is half a second, so each bullet moves 5 units; 65 frames after
		// firing both are gone.
		Assert.Equal(x + 5, At(right).x, 2);
		Assert.Equal(xLeft - 5, At(left).x, 2);
		Run("35");
		Assert.Equal(0, Count("bullet(Clone)") + Count("bulletLeft(Clone)"));
		Load("level2");
		Run("120 Horizontal=-1");
		Run("1 Fire1=1");
		Assert.Equal(2, Count("seeker(Clone)") + Count("bullet(Clone)"));
		Run("1");
		Assert.Equal(0, Count("seeker(Clone)") + Count("bullet(Clone)"));
		// Instantiate copies the original's layer, so this change reaches every later seeker
		// clone.
		Find("gun").GetComponent<tiro>().projectile.layer = 8;
		Until(() => Count("seeker(Clone)") > 0, "Fire1=1");
		Run("1");
		Assert.True(Count("seeker(Clone)") == 0 && Count("bullet(Clone)") == 1);
	}

	[Fact]
	public void TouchingBadKillsAndReloads()
	{
		var p = Load("level1");
		Until(() => Find("player") != p, "Horizontal=1");
		Assert.True(On(p, "pm"));
		Assert.DoesNotContain(p, Engine.objects);
		Assert.NotNull(Find("player"));
	}

	[Fact]
	public void CameraFollowsThePlayer()
	{
		var p = Load("level2");
		Run("30 Horizontal=-1");
		var c = At(Find("camera"));
		Assert.Equal(At(p).x, c.x, 2);
		Assert.Equal(At(p).y, c.y, 2);
		Assert.Equal(-10, c.z);
	}

	[Fact]
	public void SlugPatrolsAndGrowsAngry()
	{
		Load("level2");
		var s = Find("slug");
		Run("12 Horizontal=1");
		Assert.True(On(s, "esquerda"));
		Run("12 Horizontal=1");
		Assert.True(On(s, "bravoE") && !On(s, "esquerda"));
		Until(() => On(s, "bravoD"), "");
		// The slug turns at 13 and 18, the limiteum and limitedois Level2 gives it.
		Assert.InRange(At(s).x, 12.9f, 13.1f);
		Until(() => On(s, "bravoE"), "");
		Assert.InRange(At(s).x, 17.9f, 18.1f);
	}

	[Theory]
	[InlineData("level1", "slug", 54, "Fire1=1")]
	[InlineData("level2", "grasshopper", 0, "Fire1=-1")]
	public void SlugDiesOnItsFirstHitOnly(string level, string name, int walk, string fire)
	{
		Load(level);
		var s = Find(name);
		Run(walk + " Horizontal=1");
		Until(() => On(s, "MorteDireitaLesma") || On(s, "MorteEsquerdaLesma"), fire);
		var x = At(s).x;
		Run("120 " + fire);
		// Once dead it stays put under fire, and it is removed between 290 and 305 frames after
		// the flag appears.
		Assert.InRange(At(s).x, x - 0.1f, x + 0.1f);
		Assert.NotEqual(On(s, "MorteDireitaLesma"), On(s, "MorteEsquerdaLesma"));
		Run("170");
		Assert.Contains(s, Engine.objects);
		Run("15");
		Assert.DoesNotContain(s, Engine.objects);
	}

	[Fact]
	public void SlugWithLivesDiesOnTheSixthHit()
	{
		Load("level2");
		GameObject g = Find("grasshopper"), s = Find("slug");
		Until(() => !Engine.objects.Contains(g), "Fire1=-1");
		Run("60 Horizontal=1");
		// Five hits 71 frames apart, 31 frames of firing then 40 of rest each, leave the slug
		// alive.
		for (int hit = 1; hit < 6; hit++)
		{
			Run("31 Fire1=-1");
			Run("40");
		}
		Assert.False(On(s, "MorteDireitaLesma"));
		Until(() => On(s, "MorteDireitaLesma"), "Fire1=-1");
		// Removed between 535 and 545 frames after the death flag.
		Run("535");
		Assert.Contains(s, Engine.objects);
		Run("10");
		Assert.DoesNotContain(s, Engine.objects);
	}

	[Fact]
	public void GrasshoppersAndHopperHop()
	{
		Load("level1");
		var g = Find("grasshopper");
		g.layer = 8;
		Run("60");
		Assert.True(On(g, "esquerda") && !On(g, "puloEsquerda"));
		Run("70");
		Assert.True(At(g).y > 1 && On(g, "puloEsquerda") && !On(g, "esquerda"));
		Load("level2");
		GameObject a = Find("grasshopper"), h = Find("hopper");
		a.layer = h.layer = 8;
		bool up = false, down = false, hopped = false;
		for (int i = 0; i < 120; i++)
		{
			Run("1");
			// Flags are sampled every frame because a hop is brief; up and down must each be seen
			// at least once in 120 frames.
			up |= At(a).y > 55.6f && On(a, "puloEsquerda") && !On(a, "esquerda");
			down |= At(a).y < 55.51f && On(a, "esquerda") && !On(a, "puloEsquerda");
			hopped |= At(h).y > 55.6f && On(h, "puloEsquerda");
		}
		Assert.True(up && down && hopped);
	}

	[Fact]
	public void GrasshopperShotLeavesPointsAndABody()
	{
		Load("level1");
		var g = Find("grasshopper");
		Until(() => At(g).y > 1.6f, "");
		Run("84 Horizontal=-1");
		var points = new HashSet<GameObject>();
		Until(() =>
		{
			points.UnionWith(Engine.objects.Where(o => o.name == "points(Clone)"));
			return Count("body(Clone)") > 0;
		}, "Fire1=1");
		// Collected as a set across frames, so these are six distinct points objects spawned
		// before the body appeared.
		Assert.Equal(6, points.Count);
		Assert.DoesNotContain(g, Engine.objects);
		Assert.Equal(At(g).x, At(Find("body(Clone)")).x);
		Run("10");
		Assert.Equal(0, Count("points(Clone)"));
		Run("55");
		Assert.Equal(0, Count("body(Clone)"));
	}

	[Fact]
	public void SnailFacesLeft()
	{
		Load("level2");
		Run("1");
		Assert.True(On(Find("snail"), "esquerda"));
	}

	[Fact]
	public void SoundObjectsPlayForOneSecond()
	{
		Load("level1");
		Run("40 Fire1=1");
		Run("1 Jump");
		GameObject shot = Find("shot(Clone)"), jump = Find("jumpSound(Clone)");
		Run("1");
		// The prefabs built in Level1 carry no AudioSource, so the clones gain one after they
		// spawn.
		Assert.NotNull(shot.GetComponent<AudioSource>());
		Assert.NotNull(jump.GetComponent<AudioSource>());
		Run("58");
		Assert.Contains(jump, Engine.objects);
		Run("1");
		Assert.DoesNotContain(jump, Engine.objects);
		Assert.DoesNotContain(shot, Engine.objects);
	}

	[Fact]
	public void MenuPlaysAndQuits()
	{
		Load("menu");
		Assert.True(Game.Line("1 click:play"));
		// The click runs before the frame and the level loads at the end of that frame, so one
		// frame is enough.
		Assert.Equal("level1", Application.loadedLevelName);
		Engine.Load("menu");
		Assert.False(Game.Line("1 click:quit"));
	}

	[Fact]
	public void ExitLoadsTheNextLevel()
	{
		var p = Load("level1");
		p.layer = 8;
		Run("30");
		Run("1 Jump Horizontal=1");
		Run("300 Horizontal=1");
		Assert.Equal("level1", Application.loadedLevelName);
		// With layer 8 the player stops just short of the exit box at x 38 and stays in level1.
		Assert.InRange(At(p).x, 37, 37.5f);
		p.layer = 0;
		Run("20 Horizontal=-1");
		Until(() => Application.loadedLevelName == "level2", "Horizontal=1");
		Assert.Equal("level2", Application.loadedLevelName);
	}
}
