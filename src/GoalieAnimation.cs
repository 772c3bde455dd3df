/*
 * Plays the goalie's save animations and the kicker's shot animation, choosing each frame from the
 * shared SwipeControl's turn. On turn 0 a player kick triggers a random save, then the kick flag
 * is cleared. On turn 1 the direction of the user's swipe picks the save, once the opponent has
 * kicked.
 */
using UnityEngine;

public class GoalieAnimation : MonoBehaviour {


	Vector3 fp; 	// first finger position
	Vector3 lp; 	// last finger position
	private bool isKicked;
	public SwipeControl swipe;
	float dragDistance;
	public GameObject player;

	void Start(){
		// Integer arithmetic gives a swipe threshold of a tenth of the screen width, e.g. 1080
		// pixels gives 108.
		dragDistance = Screen.width * 10/ 100;
		player.GetComponent<Animation>().Play ("reposo");
		player.GetComponent<Animation>().Stop ();
	}

	void Update(){
		// Reread every frame, so once the flag is cleared the opponent-turn save stops firing.
		isKicked = swipe.isKickedPlayer;
		if (swipe.turn == 1) {
			playerGoalie ();
		} else if (swipe.turn == 0) {
			opponentGoalie ();
		}
		if (Input.GetKeyDown (KeyCode.C)) {
			isKicked = true;
			swipe.turn = 1;
			swipe.opponentLogic ();
			playerGoalie ();
		}
		if (Input.GetKeyDown (KeyCode.D)) {
			player.GetComponent<Animation>().Play ("corriendo");
		}
		if (Input.GetKeyDown (KeyCode.E)) {
			player.GetComponent<Animation>().Play ("retroceder_bucle");
		}
		
	}
	
	void opponentGoalie(){
		if (isKicked) {
			player.GetComponent<Animation>().Play ("tiro");
			// The int overload excludes 6, so rnd is 1 to 5 and each branch is reachable.
			int rnd = Random.Range (1, 6);
			if (rnd == 1) {
				GetComponent<Animation>().Play ("portero_despeje_lateral_derecho_alto");
			} else if (rnd == 2) {
				GetComponent<Animation>().Play ("portero_despeje_lateral_izquierdo_alto");
			} else if (rnd == 3) {
				GetComponent<Animation>().Play ("portero_levanta_balon");
			} else if (rnd == 4) {
				GetComponent<Animation>().Play ("portero_despeje_lateral_izquierdo_raso");
			} else if (rnd == 5) {
				GetComponent<Animation>().Play ("portero_despeje_lateral_derecho_raso");
			}
			// Clearing the shared flag makes the random save play once per kick, not every frame.
			swipe.isKickedPlayer = false;
		}
	}

	void playerGoalie(){
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began) {
				fp = touch.position;
				lp = touch.position;
			}
			
			if (touch.phase == TouchPhase.Ended) {
				if(swipe.isKickedOpponent){
					lp = touch.position;  
					//check if the swipe is long enough in either horizontal or vertical direction
					if(Mathf.Abs(lp.x - fp.x) > dragDistance || Mathf.Abs(lp.y - fp.y) > dragDistance){
						player.GetComponent<Animation>().Play ("tiro");
						
						// When one y equals the other, no branch matches, so only the kicker's
						// shot plays.
						if(Mathf.Abs(lp.x - fp.x) > Mathf.Abs(lp.y - fp.y)){   
							if(lp.x > fp.x && lp.y > fp.y) {    
								GetComponent<Animation>().Play ("portero_despeje_lateral_izquierdo_alto");
							} else if (lp.x > fp.x && lp.y < fp.y){
								GetComponent<Animation>().Play ("portero_despeje_lateral_izquierdo_raso");
							} else if (lp.x < fp.x && lp.y > fp.y){
								GetComponent<Animation>().Play ("portero_despeje_lateral_derecho_alto");
							} else if (lp.x < fp.x && lp.y < fp.y){
								GetComponent<Animation>().Play ("portero_despeje_lateral_derecho_raso");
							}
						}else{   
							//Vertical swipe
							if(lp.y > fp.y) { 
								// A downward vertical swipe plays no goalie clip.
								GetComponent<Animation>().Play ("portero_levanta_balon");
							}
						}
					}
				}
			}
		}
	}
}
