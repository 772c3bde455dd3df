/*
 * UI references each bracket card fills: two team names and flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class TournamentMatch : MonoBehaviour
{
	public Button button;
	public Text team1; 
	public Image imageTeam1; 
	
	public Text team2;
	public Image imageTeam2; 
}
