using UnityEngine;
using Xunit;

public class MenuJobTests : GameTest
{
	[Fact]
	public void Job01_StartARun()
	{
		Load(0);
		Run(1);
		Click("Play");
		Assert.True(Find("Loading").activeSelf);
		Assert.False(Playing("MenuMusic"));
		Run(1.9f);
		Assert.Equal(0, EngineHost.LoadedLevel);
		Run(0.2f);
		Assert.Equal(1, EngineHost.LoadedLevel);
	}
}
