using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// Each stage of this test continues from where the camera and player ended up in the stage
	/// before.
	/// </summary>
	[Fact]
	public void CameraFollowsOnceThePlayerLeavesItsSpanStopsWithinOneAndCameraFixGlidesOn()
	{
		Transform player = Scene.Start();
		Transform camera = Scene.Find("Main Camera").transform;

		// Nine frames of walking right still leave the player inside the camera's span, so the
		// camera must not move yet. Two more frames take him out of it.
		Scene.Hold("right", 9);
		Assert.Equal(0, camera.position.x);
		Scene.Hold("right", 2);
		Assert.True(camera.position.x > 0);

		Scene.Hold("", 300);
		float stopped = camera.position.x;
		// Once the player stands still, the camera comes to rest at most one unit behind him.
		Assert.InRange(player.position.x - stopped, 0, 1);
		Scene.Hold("", 10);
		Assert.Equal(stopped, camera.position.x);

		Scene.Hold("left", 40);
		Assert.True(camera.position.x < stopped);

		// With CameraFix on, the camera keeps moving with no input and passes 50 within 20 frames.
		CameraFix.on = true;
		Scene.Hold("", 20);
		Assert.True(camera.position.x > 50);
	}

	[Fact]
	public void SelectionTextGroupLaysThreeOptionsTwoApartUpwardOnQuadsOnePointFourTheirTextSize()
	{
		Scene.Start();
		Scene.Hold("", 1);

		GameObject[] options = Scene.All("TextHolder(Clone)");
		// The options are stacked at 0, 2 and 4 in the order Scene.All returns them.
		Assert.Equal(new float[] { 0, 2, 4 }, options.Select(o => o.transform.position.y));
		foreach (GameObject option in options)
		{
			GameObject text = option.transform.Find("DecisionText").gameObject;
			Vector3 quad = option.transform.Find("BackGroundQuad").localScale;
			Assert.NotEqual("", text.GetComponent<TextMesh>().text);
			// Each quad is 1.4 times its text's bounds on both axes, compared to 4 decimal places.
			Assert.Equal(text.renderer.bounds.size.x * 1.4f, quad.x, 4);
			Assert.Equal(text.renderer.bounds.size.y * 1.4f, quad.y, 4);
		}
	}

	[Fact]
	public void Text7ShowsText07ForThreeSecondsAfterThePlayerPasses()
	{
		Scene.Start();
		Renderer text = Scene.Find("Text07").renderer;
		Assert.False(text.enabled);

		Scene.Hold("right", 25);
		Assert.True(text.enabled);

		// After 155 idle frames the text is hidden again and the Text7 trigger has removed itself.
		Scene.Hold("", 155);
		Assert.False(text.enabled);
		Assert.Null(Scene.Find("Text7"));
	}

	[Theory]
	[InlineData("Text013Timer", "Text013", 50)]
	[InlineData("Text014Timer", "Text014", 90)]
	[InlineData("Text016Timer", "Text016", 170)]
	[InlineData("Text017Timer", "Text017", 210)]
	public void ATextTimerShowsItsTextWhenThePlayerPassesAndHidesItAfterFiveSeconds(string timer, string text, float x)
	{
		Transform player = Scene.Start();
		// Each case starts two units short of its trigger. One idle frame then shows the text is
		// hidden before the player passes.
		player.position = new Vector3(x - 2, 0, 0);
		Scene.Hold("", 1);
		Assert.False(Scene.Find(text).renderer.enabled);

		Scene.Hold("right", 15);
		Assert.True(Scene.Find(text).renderer.enabled);
		Assert.NotNull(Scene.Find(timer));

		// 250 idle frames outlast the timer, which removes itself once the text is hidden.
		Scene.Hold("", 250);
		Assert.False(Scene.Find(text).renderer.enabled);
		Assert.Null(Scene.Find(timer));
	}

	[Fact]
	public void Text013editNamesTheFirstChoiceAndFlaggedTextsShow()
	{
		Scene.Start();
		TextMesh edit = Scene.Find("Text013edit").GetComponent<TextMesh>();
		string[] says = { "beyond the field.", "beyond the forrest.", "beyond the desert." };
		for (int choice = 1; choice <= 3; choice++)
		{
			// One frame lets Text013edit pick up the new choice.
			GameTrack.choice1 = choice;
			Scene.Hold("", 1);
			Assert.Equal(says[choice - 1], edit.text);
		}

		Text01.on = true;
		Scene.Hold("", 1);
		Assert.True(Scene.Find("Text01").renderer.enabled);
		Assert.False(Scene.Find("Text02").renderer.enabled);
		// Clearing Text01's flag checks that its text hides again while Text02 shows.
		Text01.on = false;
		Text02.on = true;
		Scene.Hold("", 1);
		Assert.False(Scene.Find("Text01").renderer.enabled);
		Assert.True(Scene.Find("Text02").renderer.enabled);
	}

	[Fact]
	public void SlowTimeTriggersSlowTheGameStepByStep()
	{
		Transform player = Scene.Start();

		// Each step places the player just before the next SlowTime trigger. fixedDeltaTime
		// follows 0.02 × timeScale: 0.7 gives 0.014, 0.4 gives 0.008 and 0.2 gives 0.004.
		player.position = new Vector3(283, 0, 0);
		Scene.Hold("right", 10);
		Assert.Equal((0.7f, 0.014f), (Time.timeScale, Time.fixedDeltaTime));
		Assert.True(CameraFix.on);

		player.position = new Vector3(293, 0, 0);
		Scene.Hold("right", 15);
		Assert.Equal((0.4f, 0.008f), (Time.timeScale, Time.fixedDeltaTime));

		player.position = new Vector3(303, 0, 0);
		Scene.Hold("right", 25);
		Assert.Equal((0.2f, 0.004f), (Time.timeScale, Time.fixedDeltaTime));
		Assert.Null(Scene.Find("SlowTime3"));
	}

	[Fact]
	public void TheWallStaysAtMostTwentyBehindThePlayer()
	{
		Transform player = Scene.Start();
		Transform wall = Scene.Find("Wall").transform;

		Scene.Hold("right", 30);
		// Over the first 30 frames the wall stays at -10. Later it trails the player by exactly
		// 20.
		Assert.Equal(-10, wall.position.x);

		Scene.Hold("right", 80);
		Assert.Equal(player.position.x - 20, wall.position.x, 3);
	}

	[Fact]
	public void TheSpriteFadesInUpToPointEightWhileThePlayerStandsInItAndClearsWhenHeLeaves()
	{
		Transform player = Scene.Start();
		Material fader = Scene.Find("SpriteFader").renderer.material;
		Assert.Equal(0, fader.color.a);

		player.position = new Vector3(270, 0, 0);
		Scene.Hold("", 11);
		Assert.Equal(0.2f, fader.color.a, 3);

		Scene.Hold("", 60);
		float full = fader.color.a;
		// The range lets the last fade step land up to 0.02 past 0.8. After that the alpha must
		// not change.
		Assert.InRange(full, 0.8f, 0.82f);
		Scene.Hold("", 10);
		Assert.Equal(full, fader.color.a);

		Scene.Hold("right", 30);
		Assert.Equal(0, fader.color.a);
	}

	[Fact]
	public void LoadFinalPutsTheFinalLevelThirtyAhead()
	{
		Transform player = Scene.Start();

		player.position = new Vector3(310, 0, 0);
		Scene.Hold("right", 20);

		// Exactly one final level is spawned, at 342.
		Assert.Equal(342, Assert.Single(Scene.All("finalLevel(Clone)")).transform.position.x);
	}

	[Fact]
	public void FinishReloadsTheLevelWithTheChoicesFromZeroAndTimeAtFullSpeed()
	{
		Transform player = Scene.Start();
		Scene.Hold("right", 60);
		Assert.Equal(2, GameTrack.choice1);
		player.position = new Vector3(303, 0, 0);
		// Time is slowed first so the check below shows that finishing restores 1 and 0.02.
		Scene.Hold("right", 25);
		Assert.Equal(0.2f, Time.timeScale);

		player.position = new Vector3(328, 0, 0);
		Scene.Hold("right", 40);

		Assert.Equal(0, GameTrack.choice1);
		Assert.Null(Scene.Find("darkForestLevel(Clone)"));
		Assert.Equal((1f, 0.02f), (Time.timeScale, Time.fixedDeltaTime));
		Assert.InRange(Scene.Find("Player").transform.position.x, 0, 2);
	}
}
