using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests
{
	[Fact]
	public void Monster1ReachingThePlayerHurtsHim()
	{
		GameObject player = Level.Bare();
		Level.NewMonster1(null, 3, 0);

		string log = Scene.Log(() => Scene.Hold("", 80));

		Assert.Equal(3, Scene.Parameter(player, "Hurt"));
		Assert.DoesNotContain("no receiver", log);
	}

	[Fact]
	public void EachHitOfATowersFireballTakesOneStep()
	{
		GameObject player = Level.Bare();
		Level.NewTower(null, 5, 0);
		List<object> steps = new List<object>();

		for (int i = 0; i < 400; i++)
		{
			Level.Play("");
			object hurt = Scene.Parameter(player, "Hurt");
			if (hurt != null && (steps.Count == 0 || !steps.Last().Equals(hurt)))
				steps.Add(hurt);
		}

		Assert.Equal(new object[] { 3, 2, 1 }, steps);
	}

	[Fact]
	public void BossFiresARingOfTwentyFireballs()
	{
		Level.Bare();
		Level.NewBoss(null, 0, 5);

		Scene.Hold("", 60);

		Fireball[] balls = Scene.All("Fireball(Clone)").Select(b => b.GetComponent<Fireball>()).ToArray();
		Assert.Equal(20, balls.Length);
		Assert.All(balls, b => Assert.False(b.fromPlayer));
		Assert.All(balls, b => Assert.Equal(3, b.direction.magnitude, 3));
		Assert.Equal(20, balls.Select(b => (Math.Round(b.direction.x, 3), Math.Round(b.direction.y, 3))).Distinct().Count());
	}
}
