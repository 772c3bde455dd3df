/*
 * Runs an eight-team knockout tournament across repeated loads of one scene, with PlayerPrefs
 * carrying the state between loads. Start rebuilds the bracket for the stored RoundLevel: it draws
 * or restores eight quarter-finalists, then adds semifinal and final cards as later rounds are
 * reached. play_tournament settles each match the user's team is not in with a random score and
 * records the winners. It then either loads the penalty shootout scene for the user's match or
 * reloads this scene. A flag's index in the loaded sprite array identifies its team throughout.
 */
using UnityEngine;
using System.Collections.Generic;

public class Tournament : MonoBehaviour {
	 	 /// <summary>
	 	 /// Quarter-final flag indices; slot 0 is the user's team and slot i meets slot i+4.
	 	 /// </summary>
	 	 public List<int> random;
		 /// <summary>
		 /// Semifinal flag indices; slot 0 meets slot 2 and slot 1 meets slot 3.
		 /// </summary>
		 public  List<int> random2;
		/// <summary>
		/// The two finalists' flag indices.
		/// </summary>
		public List<int> random3;



	public GameObject TournamentMatch;
	
	public List<Item> itemList = new List<Item> ();
	
	public Transform QuarterFinal;
	public Transform Semifinal;
	public Transform final;

		private Object[] aImages;
		private int roundnumber;
		private string userTeam;


	// Use this for initialization
	void Start () {

		userTeam = PlayerPrefs.GetString ("TournamentTeam");
		
		aImages = Resources.LoadAll ("flags", typeof(Sprite));
		// If no flag matches the stored team name, index 0 is used.
		int  i =0;
		for (int o=0;o<aImages.Length;o++ ) {
			if(aImages[o].name==userTeam)
			{
				i=o;
			}
		}
		random.Add (i);
		
		// Stays 0 when RoundLevel was never set, which starts a fresh draw.
		roundnumber =PlayerPrefs.GetInt ("RoundLevel");

		
		
		if (roundnumber < 1) {
			generte_random_number ();
		} else {

			get_team_number ();
		
		}

		
	
		if (userTeam == PlayerPrefs.GetString ("Winner1")) {
		Debug.Log(userTeam);
		
		}

		if (userTeam == PlayerPrefs.GetString ("Winner11")) {
			Debug.Log(userTeam);
			
		}



		// Semifinal and final cards stack: from round 2 on both are built, since round_3_teams
		// runs after the semifinal setup above.
		if (roundnumber >= 2) {

						round_3_teams ();
		}


		if (roundnumber == 3) {

			
			congratulate_winner();
			
		}		
		// Runs last because it needs random filled with eight indices; it rewrites keys "0" to "7"
		// on every load.
		PopulateList ();
	
	
		
	}
	
	void congratulate_winner()
	{
		string  winner= PlayerPrefs.GetString("TWinner");
		Debug.Log(winner);

	}

	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Builds four quarter-final cards under QuarterFinal, pairing 0 v 4, 1 v 5, 2 v 6 and 3 v 7.
	/// It saves each slot's flag index under its slot number as the key, so get_team_number can
	/// restore the draw on later loads.
	/// </summary>
	void PopulateList () {

				for (int i=0; i<4; i++) {
			int team1=random[i];
			int team2=random[i+4];
			PlayerPrefs.SetInt(i.ToString(),team1);
			PlayerPrefs.SetInt((i+4).ToString(),team2);
						GameObject newLayout = Instantiate (TournamentMatch)as GameObject;
						TournamentMatch instance= newLayout.GetComponent <TournamentMatch >(); 
			instance.team1.text= aImages[team1].name;
			instance.imageTeam1.sprite=aImages[team1] as Sprite;
			
			instance.team2.text= aImages[team2].name;
			instance.imageTeam2.sprite=aImages[team2] as Sprite;
						newLayout.transform.SetParent (QuarterFinal);
				}
		

	}

    void get_team_number()
	{

		// Starts at 1 because slot 0 already holds the user's team, found by name in Start.
		for(int k=1;k<8;k++)
		{
			
		random.Add(PlayerPrefs.GetInt(k.ToString()));
			}
		round_two_teams ();

		
	}
	void round_two_teams()
	{
		// Winner1 holds a team name and is turned back into a flag index by search, while Winner2
		// to Winner4 already hold indices set in play_tournament; if no name matches, index 0 is
		// used.
		string winner=PlayerPrefs.GetString("Winner1");

		int player_team=0;
				for (int o=0; o<aImages.Length; o++) {
						if (aImages [o].name == winner) {
								player_team = o;
						}
				}
		random2.Add (player_team);
		random2.Add(PlayerPrefs.GetInt("Winner2"));
		random2.Add(PlayerPrefs.GetInt("Winner3"));
		random2.Add(PlayerPrefs.GetInt("Winner4"));
		PopulateList_2 ();

	}
	void PopulateList_2()
	{


	for (int i=0; i<2; i++) {
			int team1=random2[i];
			int team2=random2[i+2];


			GameObject newLayout = Instantiate (TournamentMatch)as GameObject;
			TournamentMatch instance= newLayout.GetComponent <TournamentMatch >(); 
			instance.team1.text= aImages[team1].name;
			instance.imageTeam1.sprite=aImages[team1] as Sprite;
			
			instance.team2.text= aImages[team2].name;
			instance.imageTeam2.sprite=aImages[team2] as Sprite;
			newLayout.transform.SetParent (Semifinal);
		}
		

	}
	void round_3_teams()
	{
		// Same name-to-index lookup as round_two_teams, here for Winner11; Winner22 is already an
		// index.
		string winner=PlayerPrefs.GetString ("Winner11");
		int player_team=0;
		for (int o=0; o<aImages.Length; o++) {
			if (aImages [o].name == winner) {
				player_team = o;
			}
		}
				Debug.Log(player_team.ToString()+aImages[player_team].name);
				Debug.Log (aImages [PlayerPrefs.GetInt ("Winner22")].name);
		random3.Add (player_team);

		random3.Add(PlayerPrefs.GetInt("Winner22"));
				GameObject newLayout = Instantiate (TournamentMatch)as GameObject;
				TournamentMatch instance= newLayout.GetComponent <TournamentMatch >(); 
				instance.team1.text= aImages[player_team].name;
				instance.imageTeam1.sprite=aImages[player_team] as Sprite;
				
				instance.team2.text= aImages[PlayerPrefs.GetInt("Winner22")].name;
				instance.imageTeam2.sprite=aImages[PlayerPrefs.GetInt("Winner22")] as Sprite;
				newLayout.transform.SetParent (final);


	}

	/// <summary>
	/// Fills slots 1 to 7 with distinct flag indices, rejecting repeats of any slot already filled,
	/// including the user's team in slot 0. It needs at least eight flags, or the loop never ends.
	/// </summary>
	void generte_random_number()
	{
		int n=1;
		while(n<8)
		{
			
			int trackerRandom= (int)Random.Range(0f,aImages.Length)
			;
			bool duplicate=false;
			for (int z =0; z<n;z++)
			{
				if(trackerRandom==random[z])
				{
					duplicate=true;
				}
				
			}
			// The float overload of Random.Range can return its upper bound, so a cast result
			// equal to aImages.Length is rejected.
			if(trackerRandom>=aImages.Length)
			{
				duplicate=true;
			}
			if(duplicate==false)
			{
				Debug.Log(trackerRandom.ToString()+"Error");
				random.Add(trackerRandom);
				n++;
			}
			
		}
		

	}

	/// <summary>
	/// roundnumber is not changed in this method, so only one of the round blocks below runs per
	/// call.
	/// </summary>
	public void play_tournament()
	{
				

		if (roundnumber == 0) {

			int p;
			int q;
			// Scores are whole numbers cast from Random.Range(0, 5), re-rolled until they differ
			// by at most 3. A tie goes to the second team, e.g. p=2, q=2 gives slot 5 the win.
			do {
				p = (int)Random.Range (0f, 5f);
				q = (int)Random.Range (0f, 5f);
			} while(((p-q)>3)||((p-q)<-3));
						if (p > q) {
								PlayerPrefs.SetInt ("Winner2", random [1]);
						} else {
					PlayerPrefs.SetInt ("Winner2", random [5]);
						}
			do {
				p = (int)Random.Range (0f, 5f);
				q = (int)Random.Range (0f, 5f);
			} while(((p-q)>3)||((p-q)<-3));
						if (p > q) {
								PlayerPrefs.SetInt ("Winner3", random [2]);
						} else {
					PlayerPrefs.SetInt ("Winner3", random [6]);
						}
			do {
				p = (int)Random.Range (0f, 5f);
				q = (int)Random.Range (0f, 5f);
			} while(((p-q)>3)||((p-q)<-3));
						if (p > q) {
								PlayerPrefs.SetInt ("Winner4", random [3]);
						} else {
					PlayerPrefs.SetInt ("Winner4", random [7]);
						}


						// The user's own quarter-final, slot 0 against slot 4, is left to the
						// shootout scene; RoundLevel 1 makes the next load of this scene rebuild
						// the semifinals.
						PlayerPrefs.SetString ("PlayerTeam", aImages [random [0]].name);
						PlayerPrefs.SetString ("OpponentTeam", aImages [random [4]].name);
						PlayerPrefs.SetInt ("RoundLevel", 1);

						Application.LoadLevel ("FootbalPenaltyShootout");
				}
		if (roundnumber == 1) {
			
			
			int p;
			int q;
			do {
				p= (int)Random.Range(0f,5f);
				q= (int)Random.Range(0f,5f);
			} while(((p-q)>3)||((p-q)<-3));
			// Decides the other semifinal, slot 1 against slot 3, whose winner's flag index
			// becomes the second finalist.
			if(p>q)
			{PlayerPrefs.SetInt("Winner22",random2[1]);}
			else
			{PlayerPrefs.SetInt("Winner22",random2[3]);}
			
			
			PlayerPrefs.SetString("PlayerTeam",aImages[random2[0]].name);
			PlayerPrefs.SetString("OpponentTeam",aImages[random2[2 ]].name);
			
			PlayerPrefs.SetString("IsTournament","Yes");
			
				
			PlayerPrefs.SetInt("RoundLevel",2);
			
			

			
			// If slot 0 is not the user's team, slot 0 against slot 2 is decided here too and this
			// scene reloads at round 2 instead.
			if(userTeam==aImages[random2[0]].name)
			{
				Application.LoadLevel("FootbalPenaltyShootout");
			}
			else
			{
				Debug.Log(aImages[random2[0]].name+"  "+userTeam);
				do {
					p= (int)Random.Range(0f,5f);
					q= (int)Random.Range(0f,5f);
				} while(((p-q)>3)||((p-q)<-3));
				if(p>q)
				{PlayerPrefs.SetString("Winner11",aImages[random2[0]].name);}
				else
				{PlayerPrefs.SetString("Winner11",aImages[random2[2]].name);}
				Application.LoadLevel(Application.loadedLevel);
			}
			
			

			
			
		}


		if (roundnumber == 2) {
		
			// The final: slot 0 comes from semifinal one and slot 1 from semifinal two.
			PlayerPrefs.SetString("PlayerTeam",aImages[random3[0]].name);
			PlayerPrefs.SetString("OpponentTeam",aImages[random3[1 ]].name);
			
			PlayerPrefs.SetString("IsTournament","Yes");
			
			
			PlayerPrefs.SetInt("RoundLevel",3);
			if(userTeam==aImages[random3[0]].name)
			{
				Application.LoadLevel("FootbalPenaltyShootout");
			}
			else
			{
				// If the user's team is not in the final, the champion's name is stored as
				// TWinner, which congratulate_winner reads after the reload at round 3.
				Debug.Log(aImages[random3[0]].name+"  "+userTeam);
				int p;
				int q;
				do {
					p= (int)Random.Range(0f,5f);
					q= (int)Random.Range(0f,5f);
				} while(((p-q)>3)||((p-q)<-3));
				if(p>q)
				{PlayerPrefs.SetString("TWinner",aImages[random3[0]].name);}
				else
				{PlayerPrefs.SetString("TWinner",aImages[random3[1]].name);}
				Application.LoadLevel(Application.loadedLevel);
			}
			

		} 

		// After the final, the same button returns to the main menu.
		if (roundnumber == 3) {
		
			Application.LoadLevel("MainMenu");
			
			
		}

	}


	
	

	
	void OnGUI()
	{
		// A box a third of the screen wide and centred horizontally shows the user's team name
		// just below the top eighth of the screen.
		GUI.Box(new Rect((Screen.width /3),(Screen.height /8)+30, (Screen.width/3),(Screen.height/10)),userTeam  );






	}


}
