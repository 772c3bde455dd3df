/*
 * Checks the carousel: it starts at Argentina, wraps back to Uruguay and forward again, and play
 * saves the team shown and loads the tournament.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TeamSelectTests
{
	[Fact]
	public void The_carousel_wraps_both_ways_and_play_saves_the_team_shown()
	{
		// PlayerPrefs lasts the whole run, so other tests' keys are cleared first.
		PlayerPrefs.DeleteAll();
		Host host = new Host("TeamSelect");
		Text teamName = host.Find<TournamentTeamSelect>().team_name;
		Assert.Equal("Argentina", teamName.text);
		host.Command("prev");
		Assert.Equal("Uruguay", teamName.text);
		host.Command("next");
		Assert.Equal("Argentina", teamName.text);
		host.Command("next");
		host.Command("play");
		Assert.Equal("Brazil", PlayerPrefs.GetString("TournamentTeam"));
		Assert.Equal("tournament", Application.loadedLevelName);
	}
}
