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
		Assert.Equal(10 * 8 * Level.Frame, player.transform.position.x, 3);
		Assert.Equal(2, Scene.Parameter(sprite, "walkState"));
		Assert.Equal(1, sprite.transform.localScale.x);

		Scene.Hold("left", 1);
		Assert.Equal(-1, sprite.transform.localScale.x);
		Assert.Equal(-1, player.transform.Find("GunHor").localScale.x);
		Scene.Hold("up", 1);
		Assert.Equal(3, Scene.Parameter(sprite, "walkState"));
		Scene.Hold("", 1);
		Assert.Equal(1, Scene.Parameter(sprite, "walkState"));
	}
}
