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
}
