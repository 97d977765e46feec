using Host;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void SplashClickAsksForTheMainMenu()
	{
		Program.Boot("Splash");
		Assert.NotNull(GameObject.Find("FrostTitle"));
		Player.Click("FrostTitle");
		Assert.Equal("MainMenu", EngineHost.LastRequestedScene);
		Assert.Empty(EngineHost.Errors);
	}
}
