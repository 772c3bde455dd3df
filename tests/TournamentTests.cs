/*
 * Drives the tournament scene from a stored team. It checks the draw's slot prefs, each round's
 * rows, the winners picked for matches without the user, the round counter and the scene each play
 * loads. The user's shootout results are set by hand through the Winner prefs before the bracket
 * is reloaded.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class TournamentTests
{
	// The placeholder flags, in the order Resources.LoadAll gives them.
	static readonly string[] Flags = { "Argentina", "Brazil", "England", "France", "Germany", "Italy", "Netherlands", "Portugal", "Spain", "Uruguay" };

	/// <summary>
	/// Clears the prefs so each draw starts fresh, then loads the scene as if TeamSelect had saved
	/// the team.
	/// </summary>
	static Host Draw(string team)
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetString("TournamentTeam", team);
		return new Host("tournament");
	}

	/// <summary>
	/// The flag name for a pref that holds a Flags index.
	/// </summary>
	static string Team(string key)
	{
		return Flags[PlayerPrefs.GetInt(key)];
	}

	[Fact]
	public void The_bracket_is_drawn_then_played_round_by_round()
	{
		Host host = Draw("France");
		int[] slots = Enumerable.Range(0, 8).Select(i => PlayerPrefs.GetInt(i.ToString())).ToArray();
		// France is Flags[3], and the user's team takes slot 0.
		Assert.Equal(3, slots[0]);
		Assert.Equal(8, slots.Distinct().Count());
		// Quarterfinal i pairs slot i with slot i + 4, so row 0 is France against the flag in slot
		// 4, which becomes OpponentTeam.
		Assert.Equal(Enumerable.Range(0, 4).Select(i => Flags[slots[i]] + " v " + Flags[slots[i + 4]]), Host.Rows(host.Find<Tournament>().QuarterFinal));

		host.Command("play");
		Assert.Contains(PlayerPrefs.GetInt("Winner2"), new[] { slots[1], slots[5] });
		Assert.Contains(PlayerPrefs.GetInt("Winner3"), new[] { slots[2], slots[6] });
		Assert.Contains(PlayerPrefs.GetInt("Winner4"), new[] { slots[3], slots[7] });
		Assert.Equal("France", PlayerPrefs.GetString("PlayerTeam"));
		Assert.Equal(Flags[slots[4]], PlayerPrefs.GetString("OpponentTeam"));
		Assert.Equal(1, PlayerPrefs.GetInt("RoundLevel"));
		Assert.Equal("FootbalPenaltyShootout", Application.loadedLevelName);

		// Records the user as the winner of quarterfinal 1, as a won shootout would, then reloads
		// the bracket.
		PlayerPrefs.SetString("Winner1", "France");
		host.Command("scene tournament");
		Assert.Equal(new[] { "France v " + Team("Winner3"), Team("Winner2") + " v " + Team("Winner4") }, Host.Rows(host.Find<Tournament>().Semifinal));
		host.Command("play");
		Assert.Contains(PlayerPrefs.GetInt("Winner22"), new[] { PlayerPrefs.GetInt("Winner2"), PlayerPrefs.GetInt("Winner4") });
		Assert.Equal("Yes", PlayerPrefs.GetString("IsTournament"));
		Assert.Equal(2, PlayerPrefs.GetInt("RoundLevel"));
		Assert.Equal("FootbalPenaltyShootout", Application.loadedLevelName);

		PlayerPrefs.SetString("Winner11", "France");
		host.Command("scene tournament");
		Assert.Equal(new[] { "France v " + Team("Winner22") }, Host.Rows(host.Find<Tournament>().final));
		host.Command("play");
		Assert.Equal(3, PlayerPrefs.GetInt("RoundLevel"));

		// The champion's name appears on standard output, which is captured here.
		StringWriter screen = new StringWriter();
		System.Console.SetOut(screen);
		PlayerPrefs.SetString("TWinner", "the champion");
		host.Command("scene tournament");
		Assert.Contains("the champion", screen.ToString());
		host.Command("play");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void An_unknown_team_takes_the_first_flag_and_a_lost_quarterfinal_skips_the_shootouts()
	{
		// A team not in Flags is drawn as Argentina, index 0.
		Assert.StartsWith("Argentina v ", Host.Rows(Draw("Atlantis").Find<Tournament>().QuarterFinal)[0]);

		Host host = Draw("France");
		host.Command("play");
		// Team("4") is the user's quarterfinal opponent, so the user lost, and the later rounds
		// are decided without a shootout while the tournament scene stays loaded.
		PlayerPrefs.SetString("Winner1", Team("4"));
		host.Command("scene tournament");
		host.Command("play");
		Assert.Equal("tournament", Application.loadedLevelName);
		Assert.Contains(PlayerPrefs.GetString("Winner11"), new[] { Team("4"), Team("Winner3") });
		Assert.Equal(new[] { PlayerPrefs.GetString("Winner11") + " v " + Team("Winner22") }, Host.Rows(host.Find<Tournament>().final));

		host.Command("play");
		Assert.Equal("tournament", Application.loadedLevelName);
		Assert.Equal(3, PlayerPrefs.GetInt("RoundLevel"));
		Assert.Contains(PlayerPrefs.GetString("TWinner"), new[] { PlayerPrefs.GetString("Winner11"), Team("Winner22") });
	}
}
