/*
 * Runs the game's scripts without Unity. Each frame applies one input, calls Update and then OnGUI
 * on every scene object, and clears the input. If a level was requested, it then builds that
 * scene, and it prints the team shown and the bracket. Build wires each known scene's objects and
 * fields by hand, fills the named-button table, then calls Start on every object, so Start runs
 * before that scene's first Update. Input, Application and PlayerPrefs are static, so one Host's
 * level and prefs are seen by the next.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part for the scripts: builds each scene's objects in code, as its scene file would, calls
/// Start, and plays frames: the input, then Update and OnGUI on every object, then a requested level loaded,
/// after which it prints what the screen shows.
/// </summary>
public class Host
{
	/// <summary>
	/// Scene objects in creation order; Update, OnGUI, Start and Find all walk them in this order.
	/// </summary>
	private List<GameObject> objects = new List<GameObject>();
	// The current scene's buttons, by the command that presses them.
	private Dictionary<string, Action> buttons = new Dictionary<string, Action>();

	public Host(string scene)
	{
		// The object list is still empty, so this first frame only loads and builds the scene,
		// runs Start and shows it.
		Frame(() => Application.LoadLevel(scene));
	}

	/// <summary>
	/// Gives the first match in object order, so in the shootout Find&lt;Animation&gt;() gives the
	/// player's, which is added before the keeper's.
	/// </summary>
	public T Find<T>() where T : Component
	{
		foreach (GameObject o in objects) {
			T component = o.GetComponent<T>();
			if (component != null) {
				return component;
			}
		}
		return null;
	}

	// One command a frame: next, prev, play, back, key NAME, scene NAME; swipe X1 Y1 X2 Y2 takes two.
	public void Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// A swipe takes two frames, Began then Ended, because SwipeControl stores the start on
		// Began and measures on Ended; swipe 500 500 900 800 moves 400 across and 300 up.
		if (words.Length == 5 && words[0] == "swipe") {
			Frame(() => Input.touches = new[] { new Touch { position = new Vector2(float.Parse(words[1]), float.Parse(words[2])), phase = TouchPhase.Began } });
			Frame(() => Input.touches = new[] { new Touch { position = new Vector2(float.Parse(words[3]), float.Parse(words[4])), phase = TouchPhase.Ended } });
		} else if (words.Length == 2 && words[0] == "key" && Enum.TryParse(words[1], out KeyCode key)) {
			Frame(() => Input.keyDown = key);
		} else if (words.Length == 2 && words[0] == "scene") {
			Frame(() => Application.LoadLevel(words[1]));
		} else if (words.Length == 1 && buttons.ContainsKey(words[0])) {
			Frame(buttons[words[0]]);
		} else {
			Console.WriteLine("unknown command: " + line);
		}
	}

	private void Frame(Action input)
	{
		input();
		foreach (GameObject o in objects) {
			o.SendMessage("Update");
		}
		foreach (GameObject o in objects) {
			o.SendMessage("OnGUI");
		}
		// Input lasts one frame: GetKeyDown and the touches see it only in this frame's Update and
		// OnGUI.
		Input.touches = new Touch[0];
		Input.keyDown = null;
		// The new scene replaces the objects only after every script has run, so the script that
		// asked for it still gets its OnGUI this frame.
		string scene = Application.TakeLevelToLoad();
		if (scene != null) {
			Build(scene);
		}
		Show();
	}

	private void Build(string scene)
	{
		Console.WriteLine("scene " + scene);
		objects.Clear();
		buttons.Clear();
		switch (scene) {
		case "TeamSelect":
			TournamentTeamSelect select = Add("TeamSelect").AddComponent<TournamentTeamSelect>();
			select.flag_image = Add("Flag").AddComponent<Image>();
			select.team_name = Add("TeamName").AddComponent<Text>();
			buttons["next"] = select.btn_next;
			buttons["prev"] = select.btn_prev;
			buttons["play"] = select.btn_play;
			break;
		case "tournament":
			// The match template is not added to objects, so it gets no Start or Update and Find
			// doesn't see it; Object.Instantiate points each copy's fields at the copy's own
			// components.
			GameObject prefab = new GameObject("TournamentMatch");
			TournamentMatch match = prefab.AddComponent<TournamentMatch>();
			match.button = prefab.AddComponent<Button>();
			match.team1 = prefab.AddComponent<Text>();
			match.imageTeam1 = prefab.AddComponent<Image>();
			match.team2 = prefab.AddComponent<Text>();
			match.imageTeam2 = prefab.AddComponent<Image>();
			Tournament tournament = Add("Tournament").AddComponent<Tournament>();
			tournament.TournamentMatch = prefab;
			tournament.QuarterFinal = Add("QuarterFinal").transform;
			tournament.Semifinal = Add("Semifinal").transform;
			tournament.final = Add("Final").transform;
			buttons["play"] = tournament.play_tournament;
			break;
		case "FootbalPenaltyShootout":
			SwipeControl swipe = Add("SwipeControl").AddComponent<SwipeControl>();
			GameObject player = Add("player");
			player.AddComponent<Animation>();
			GameObject keeper = Add("keeper");
			keeper.AddComponent<Animation>();
			GoalieAnimation goalie = keeper.AddComponent<GoalieAnimation>();
			goalie.swipe = swipe;
			goalie.player = player;
			break;
		case "howtoplay":
			buttons["back"] = Add("howtoplay").AddComponent<howtoplay>().return_mainmenu;
			break;
		}
		foreach (GameObject o in objects) {
			o.SendMessage("Start");
		}
	}

	private GameObject Add(string name)
	{
		GameObject o = new GameObject(name);
		objects.Add(o);
		return o;
	}

	// The team shown, and the bracket's rows.
	private void Show()
	{
		TournamentTeamSelect select = Find<TournamentTeamSelect>();
		if (select != null) {
			Console.WriteLine(select.team_name.text);
		}
		Tournament tournament = Find<Tournament>();
		if (tournament != null) {
			foreach (Transform round in new[] { tournament.QuarterFinal, tournament.Semifinal, tournament.final }) {
				foreach (string row in Rows(round)) {
					Console.WriteLine(round.gameObject.name + ": " + row);
				}
			}
		}
	}

	// A round's rows, each "team1 v team2".
	public static List<string> Rows(Transform round)
	{
		List<string> rows = new List<string>();
		// Rows follow SetParent order, and every child must carry a TournamentMatch.
		for (int i = 0; i < round.childCount; i++) {
			TournamentMatch match = round.GetChild(i).GetComponent<TournamentMatch>();
			rows.Add(match.team1.text + " v " + match.team2.text);
		}
		return rows;
	}
}
