/*
 * Lets the player browse the flag sprites one at a time and pick one as their tournament team.
 * count indexes the loaded sprite array, and next and previous wrap around at both ends. Play
 * stores the shown sprite's name under TournamentTeam and then loads the tournament scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class TournamentTeamSelect : MonoBehaviour {
	public Image flag_image;
	public Text team_name;
	private int count; 
	private Object[] aImages; 
	private SpriteRenderer myRenderer; 
	// Use this for initialization
	void Start () {
			aImages = Resources.LoadAll("flags", typeof (Sprite));
		flag_image.GetComponent<Image>().sprite = aImages [count] as Sprite;
		team_name.GetComponent<Text>().text = aImages [count].name;
			
	}
	
	// Update is called once per frame
	void Update () {

	}
		public void btn_next() {

		
		
		
		
		count=count + 1;
		// Wraps past the last flag back to the first, e.g. with 10 flags, index 9 plus 1 becomes
		// 0.
		if (count >= aImages.Length) {
			count = 0;
				}

				
				flag_image.GetComponent<Image> ().sprite = aImages [count] as Sprite;

				team_name.GetComponent<Text> ().text = aImages [count].name;
				

				
				
		}
		public void btn_prev() {

		
		
		count= count - 1;
		if (count < 0) {
			count = aImages.Length - 1;
				}
		flag_image.GetComponent<Image> ().sprite = aImages [count] as Sprite;
				team_name.GetComponent<Text> ().text = aImages [count].name;
				
				
				
		}

		public void btn_play() {


		
		
		PlayerPrefs.SetString ("TournamentTeam", aImages [count].name);
		Application.LoadLevel ("tournament");
				
		}
}
