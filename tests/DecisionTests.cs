using UnityEngine;
using Xunit;

public class DecisionTests
{
	[Fact]
	public void WalkingIntoBoardOnesSecondChoiceBringsTheDarkForest()
	{
		Level.Load();
		Scene.Hold("right", 60);

		Assert.Equal(2, GameTrack.choice1);
		Assert.NotNull(Scene.Find("darkForestLevel(Clone)"));
	}

	[Fact]
	public void ABoardKeepsTheFirstChoiceTouched()
	{
		Scene.Start();
		while (GameTrack.choice1 == 0)
			Level.Play("right");

		Scene.Hold("down", 8);

		Assert.Equal(2, GameTrack.choice1);
		Assert.Null(Scene.Find("desertLevel(Clone)"));
	}

	[Theory]
	[InlineData("choice1", 1, "fieldLevel", 30)]
	[InlineData("choice1", 3, "desertLevel", 30)]
	[InlineData("choice2", 1, "dozen", 15)]
	[InlineData("choice2", 2, "forty", 15)]
	[InlineData("choice2", 3, "hundreds", 15)]
	[InlineData("choice6", 1, "hundreds2", 15)]
	[InlineData("choice6", 2, "forty", 15)]
	[InlineData("choice6", 3, "hide", 15)]
	public void GameTrackSpawnsWhatTheChoiceCallsForAheadOfTheCamera(string choice, int value, string spawned, float ahead)
	{
		Scene.Start();

		typeof(GameTrack).GetField(choice).SetValue(null, value);
		Scene.Hold("", 1);

		GameObject found = Assert.Single(Scene.All(spawned + "(Clone)"));
		Assert.Equal(Scene.Find("Main Camera").transform.position.x + ahead, found.transform.position.x, 3);
	}

	[Theory]
	[InlineData(0, 1, "desertLevel")]
	[InlineData(0, 2, "desertLevel")]
	[InlineData(3, 3, "fieldLevel")]
	public void TheSeventhChoiceBringsTheMidBossAheadAndALevelBehind(int choice1, int choice7, string level)
	{
		Scene.Start();
		float x = Scene.Find("Main Camera").transform.position.x;

		GameTrack.choice1 = choice1;
		GameTrack.choice7 = choice7;
		Scene.Hold("", 1);
		GameTrack.choice6 = 1;
		Scene.Hold("", 1);

		Assert.Equal(x + 15, Assert.Single(Scene.All("midBoss(Clone)")).transform.position.x, 3);
		Assert.Equal(x - 30, Assert.Single(Scene.All(level + "(Clone)")).transform.position.x, 3);
		Assert.Single(Scene.All("hundreds2(Clone)"));
	}

	[Fact]
	public void DecisionTriggersPutTheNextBoardFifteenAheadAndGo()
	{
		Transform player = Scene.Start();

		player.position = new Vector3(28, 0, 0);
		Scene.Hold("right", 20);
		Assert.Equal(45, Scene.Find("Board2(Clone)").transform.position.x);
		Assert.Equal(2, Scene.All("Decision2").Length);

		player.position = new Vector3(68, 0, 0);
		Scene.Hold("right", 20);
		Assert.Equal(85, Scene.Find("Board3(Clone)").transform.position.x);
		Assert.Equal(2, Scene.All("Decision3").Length);
	}

	[Fact]
	public void DistortHidesTheBoardAtPointFourSecondsAndRemovesItAtTwo()
	{
		Scene.Start();
		ParticleSystem particles = Scene.Find("Distort").particleSystem;
		Renderer board = Scene.Find("Board1").renderer;
		Assert.False(particles.enableEmission);
		while (GameTrack.choice1 == 0)
			Level.Play("right");
		Assert.True(particles.enableEmission);

		Scene.Hold("", 18);
		Assert.True(board.enabled);
		Assert.NotNull(Scene.Find("Dec1Ch1"));

		Scene.Hold("", 3);
		Assert.False(board.enabled);
		Assert.Null(Scene.Find("Dec1Ch1"));
		Assert.Null(Scene.Find("Dec1Ch3"));
		Assert.NotNull(Scene.Find("Distort"));
		Assert.True(particles.enableEmission);

		Scene.Hold("", 2);
		Assert.False(particles.enableEmission);
		Scene.Hold("", 80);
		Assert.Null(Scene.Find("Board1"));
	}
}
