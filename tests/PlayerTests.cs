using UnityEngine;
using Xunit;

public class PlayerTests
{
	[Fact]
	public void MoveSetsVelocityAndWalkStateAndTurnsTheSprite()
	{
		GameObject player = Level.Bare();
		GameObject sprite = player.transform.Find("PlayerSprite").gameObject;

		Scene.Hold("right", 10);
		// Ten frames at walking speed 8 move the player 10 × 8 × Level.Frame.
		Assert.Equal(10 * 8 * Level.Frame, player.transform.position.x, 3);
		// walkState reads 2 while walking, 3 while holding up and 1 with no keys.
		Assert.Equal(2, Scene.Parameter(sprite, "walkState"));
		Assert.Equal(1, sprite.transform.localScale.x);

		Scene.Hold("left", 1);
		// Facing is the sign of the sprite's x scale, and the gun flips with it.
		Assert.Equal(-1, sprite.transform.localScale.x);
		Assert.Equal(-1, player.transform.Find("GunHor").localScale.x);
		Scene.Hold("up", 1);
		Assert.Equal(3, Scene.Parameter(sprite, "walkState"));
		Scene.Hold("", 1);
		Assert.Equal(1, Scene.Parameter(sprite, "walkState"));
	}

	[Fact]
	public void TappingFire1PunchesEveryEnemyOnTheLineAhead()
	{
		GameObject player = Level.Bare();
		// Only the tower on the facing side is punched, and the kill count rises by one.
		Level.NewTower(null, 1.6f, 0);
		Level.NewTower(null, -1.6f, 0);
		GameObject star = player.transform.Find("SelectedStar").gameObject;
		int kills = Manager.Kills;

		Scene.Hold("right fire1", 1);
		Scene.Hold("right", 5);
		Assert.True(star.renderer.enabled);
		Assert.True(star.transform.localPosition.x > 0.7f);
		Assert.Equal(-1.6f, Assert.Single(Scene.All("Tower")).transform.position.x);
		Assert.Equal(kills + 1, Manager.Kills);

		Scene.Hold("right", 15);
		Assert.False(star.renderer.enabled);
		// The star is hidden again and back at 0.6 once the punch is over.
		Assert.Equal(0.6f, star.transform.localPosition.x, 1);
	}

	[Fact]
	public void HoldingFire1PastSecDashTimeDashesAlongTheFacing()
	{
		GameObject player = Level.Bare();
		// Holding fire1 for 20 frames outlasts the dash time. The dash runs at 20, then walking
		// returns to 8.
		Scene.Hold("right fire1", 20);
		Scene.Hold("right", 2);

		float x = player.transform.position.x;
		Scene.Hold("right", 5);
		Assert.Equal(5 * 20 * Level.Frame, player.transform.position.x - x, 2);

		Scene.Hold("right", 15);
		x = player.transform.position.x;
		Scene.Hold("right", 5);
		Assert.Equal(5 * 8 * Level.Frame, player.transform.position.x - x, 2);
	}

	[Fact]
	public void Fire2ShootsAlongTheFacingAtMostOncePerRateAndShowsTheGun()
	{
		GameObject player = Level.Bare();
		Renderer gun = player.transform.Find("GunHor").gameObject.renderer;
		// Idle frames let the fire rate elapse before the first shot.
		Scene.Hold("", 20);

		Scene.Hold("up fire2", 1);
		Fireball ball = Assert.Single(Scene.All("Fireball(Clone)")).GetComponent<Fireball>();
		Assert.Equal(0, ball.direction.x, 3);
		Assert.Equal(12, ball.direction.y, 3);
		Assert.True(gun.enabled);

		Scene.Hold("up", 1);
		// A second press within the rate adds no fireball. After 15 more frames the gun is hidden
		// and a new shot goes out.
		Scene.Hold("up fire2", 1);
		Assert.Single(Scene.All("Fireball(Clone)"));
		Scene.Hold("up", 15);
		Assert.False(gun.enabled);
		Scene.Hold("up fire2", 1);
		Assert.Equal(2, Scene.All("Fireball(Clone)").Length);
	}

	[Fact]
	public void OnlyAnArmedFireballKillsTheEnemyItTouchesAndGoesWithIt()
	{
		Level.Bare();
		Level.NewTower(null, 2, 0);
		Level.NewTower(null, 8, 0);
		Scene.Hold("", 20);

		Scene.Hold("right fire2", 1);
		Scene.Hold("", 50);

		// The tower at 2 survives because the fireball is not armed yet. The tower at 8 goes, and
		// the fireball with it.
		Assert.Equal(2, Assert.Single(Scene.All("Tower")).transform.position.x);
		Assert.Empty(Scene.All("Fireball(Clone)"));
	}

	[Fact]
	public void ABlockStopsAFireballAndAnyFireballGoesAfterFiveSeconds()
	{
		Level.Bare();
		GameObject block = new GameObject("Block") { tag = "block" };
		block.transform.position = new Vector3(5, 0, 0);
		block.AddComponent<Rigidbody2D>();
		block.AddComponent<Collider2D>();
		Scene.Hold("", 20);

		Scene.Hold("right fire2", 1);
		Scene.Hold("", 20);
		Scene.Hold("left fire2", 1);
		Scene.Hold("", 30);
		// The right shot stops at the block. The left shot flies on past zero.
		Assert.True(Assert.Single(Scene.All("Fireball(Clone)")).transform.position.x < 0);

		Scene.Hold("", 230);
		Assert.Empty(Scene.All("Fireball(Clone)"));
	}
}
