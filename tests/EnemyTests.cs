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

	[Fact]
	public void Monster1ChasesAndDiesOnItsFifthHitASecondAfterItsDeathAnimation()
	{
		Level.Bare();
		Monster1 monster = Level.NewMonster1(null, 0, 10);
		int kills = Manager.Kills;
		Scene.Hold("", 5);
		Assert.True(monster.transform.position.y < 10);

		for (int hit = 0; hit < 4; hit++)
			monster.gameObject.SendMessage("DoDestroy");
		Scene.Hold("", 60);
		Assert.Equal(false, Scene.Parameter(monster.gameObject, "Monster1Death"));
		Assert.NotNull(Scene.Find("Monster1"));

		monster.gameObject.SendMessage("DoDestroy");
		Assert.Equal(true, Scene.Parameter(monster.gameObject, "Monster1Death"));
		Assert.Equal(kills + 1, Manager.Kills);
		Scene.Hold("", 45);
		Assert.NotNull(Scene.Find("Monster1"));
		Scene.Hold("", 10);
		Assert.Null(Scene.Find("Monster1"));
	}

	[Fact]
	public void EnemyScriptChasesHarderWhenCloseAndDiesOnAProjectile()
	{
		Level.Bare();
		EnemyScript enemy = Level.NewEnemyScript(null, 10, 0);
		Scene.Hold("", 2);
		Assert.Equal(-1.5f, enemy.R2D.velocity.x, 3);

		enemy.transform.position = new Vector3(3, 0, 0);
		Scene.Hold("", 1);
		Assert.Equal(-3, enemy.R2D.velocity.x, 3);

		Scene.Hold("", 20);
		Scene.Hold("right fire2", 1);
		Scene.Hold("", 10);
		Assert.Null(Scene.Find("EnemyScript"));
	}

	[Fact]
	public void HumanEnemyWalksAfterThePlayerDiesOnAFireballAndLeavesAfterTwentySeconds()
	{
		Level.Bare();
		HumanEnemy shot = Level.NewHumanEnemy(null, 8, 0);
		Level.NewHumanEnemy(null, -40, 0);
		Scene.Hold("", 20);
		Assert.Equal(-2.5f, shot.r2D.velocity.x, 3);
		Assert.Equal(2, Scene.Parameter(shot.transform.Find("PlayerSprite").gameObject, "walkState"));

		Scene.Hold("right fire2", 1);
		Scene.Hold("", 30);
		Assert.True(Assert.Single(Scene.All("HumanEnemy")).transform.position.x < 0);

		Scene.Hold("", 960);
		Assert.Empty(Scene.All("HumanEnemy"));
	}

	[Fact]
	public void Monster3DashesAtThePlayerEveryTimerMaxAndAttacksOnTouch()
	{
		Level.Bare();
		Monster3 monster = Level.NewMonster3(null, 3, 0);
		Scene.Hold("", 95);
		Assert.Equal(3, monster.transform.position.x);
		Assert.Null(Scene.Parameter(monster.gameObject, "Monster3Attack"));

		Scene.Hold("", 25);
		Assert.True(monster.transform.position.x < 1);
		Assert.Equal(true, Scene.Parameter(monster.gameObject, "Monster3Attack"));
	}

	[Fact]
	public void Monster2BobsFiresLeftAndRightEverySecondAndDiesAfterItsFifthHit()
	{
		Level.Bare();
		Monster2 monster = Level.NewMonster2(null, 10, 0);
		Scene.Hold("", 40);
		Assert.InRange(monster.transform.position.y, 1, 3);
		Fireball[] balls = Scene.All("Fireball(Clone)").Select(b => b.GetComponent<Fireball>()).ToArray();
		Assert.Equal(new[] { 4f, -4f }, balls.Select(b => b.direction.x).OrderByDescending(x => x));
		Assert.All(balls, b => Assert.False(b.fromPlayer));
		Scene.Hold("", 50);
		Assert.Equal(4, Scene.All("Fireball(Clone)").Length);

		for (int hit = 0; hit < 4; hit++)
			monster.gameObject.SendMessage("DoDestroy");
		Scene.Hold("", 60);
		Assert.NotNull(Scene.Find("Monster2"));
		monster.gameObject.SendMessage("DoDestroy");
		Scene.Hold("", 55);
		Assert.Null(Scene.Find("Monster2"));
	}

	[Fact]
	public void FireballEnenemyCirclesFiresOnlyWhileFarAndLeavesAfterTwentySeconds()
	{
		GameObject player = Level.Bare();
		FireballEnenemy far = Level.NewFireballEnenemy(null, 8, 0);
		Level.NewFireballEnenemy(null, 0, 3);
		Scene.Hold("", 80);

		Assert.True(far.transform.position.y > 1);
		Assert.InRange(Vector2.Distance(far.transform.position, player.transform.position), 7.8f, 8.2f);
		Fireball ball = Assert.Single(Scene.All("Fireball(Clone)")).GetComponent<Fireball>();
		Assert.True(ball.direction.x < 0);
		Assert.False(ball.fromPlayer);

		Scene.Hold("", 930);
		Assert.Empty(Scene.All("FireballEnenemy"));
	}

	[Fact]
	public void TowerSwingsItsConeFiresAtAFarPlayerHoldsWhenCloseAndDiesOnDoDestroy()
	{
		Level.Bare();
		Tower far = Level.NewTower(null, 6, 0);
		Level.NewTower(null, 0, 1.5f);
		Transform cone = far.transform.Find("Turret/COVHolder");
		int kills = Manager.Kills;

		Scene.Hold("", 110);
		Assert.NotEqual(0, cone.rotation.z);
		Fireball ball = Assert.Single(Scene.All("Fireball(Clone)")).GetComponent<Fireball>();
		Assert.Equal(-5, ball.direction.x, 3);
		Assert.False(ball.fromPlayer);

		far.gameObject.SendMessage("DoDestroy");
		Scene.Hold("", 1);
		Assert.Single(Scene.All("Tower"));
		Assert.Equal(kills + 1, Manager.Kills);
	}
}
