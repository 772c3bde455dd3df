/*
 * Checks the how-to-play scene: its banner shows at the bottom when the scene starts. The Escape
 * key, the back button or a failed ad load each destroy it, and the first two also return to
 * MainMenu.
 */
using System;
using System.IO;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class HowToPlayTests
{
	[Fact]
	public void The_banner_shows_at_the_bottom_and_escape_or_return_go_back()
	{
		StringWriter screen = new StringWriter();
		Console.SetOut(screen);
		Host host = new Host("howtoplay");
		Assert.Contains("banner shown at Bottom", screen.ToString());
		host.Command("key Escape");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Contains("banner destroyed", screen.ToString());
		host = new Host("howtoplay");
		screen.GetStringBuilder().Clear();
		host.Command("back");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Contains("banner destroyed", screen.ToString());

		host = new Host("howtoplay");
		screen.GetStringBuilder().Clear();
		// The stub's BannerClient always reports a load, so the failure handler is called
		// directly.
		host.Find<howtoplay>().HandleAdFailedToLoad(null, new AdFailedToLoadEventArgs { Message = "No fill" });
		Assert.Contains("banner destroyed", screen.ToString());
		Assert.Contains("No fill", screen.ToString());
	}
}
