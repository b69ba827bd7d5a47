/*
 * Shows a five-star row whose sprites depend on LevelManager.CurrentLevCounter and on the outcome
 * flags in Destination. Each frame, Update applies the in-play layout from GamePlayStars. If
 * exactly one of isLevelComplete and isLevelFailed is set, it then overwrites that layout in the
 * same frame with the failed or completed one. Every layout is a run of starSP[0], then at most
 * one starSP[1], then starSP[2] for the rest. Counters 0 to 9 and 13 to 23 map onto ten such
 * layouts, and each completed layout sits one step further along.
 */
using UnityEngine;
using UnityEngine.UI;


public class FreeRideStars : MonoBehaviour
{

	/// <summary>
	/// The five star Images. Indices 0 to 4 are written directly, so at least five entries are
	/// required; counter 0 or 13 touches every entry.
	/// </summary>
	public Image[] stars;
	/// <summary>
	/// Index 0 fills the leading stars, index 1 at most one star after them, and index 2 the
	/// remaining stars, so at least three entries are required.
	/// </summary>
	public Sprite[] starSP;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Runs every frame, so the in-play layout is rewritten each frame before any outcome
		// layout replaces it.
		GamePlayStars ();

		// If both flags are set, or neither is, only the in-play layout stays.
		if (!Destination.isLevelComplete && Destination.isLevelFailed == true) {
			LevFailedStars ();
		} else if (Destination.isLevelComplete == true && !Destination.isLevelFailed) {
			LevComptStars ();
		}
	}

	/// <summary>
	/// Counter n from 0 to 9 gives n steps: sprite 0 on half of n rounded down, then one sprite 1
	/// if n is odd, then sprite 2. Counters 13 to 18 give steps 0 to 5 and 19 to 23 give steps 5 to
	/// 9, so 18 and 19 share a layout. Example: counter 16 is step 3, drawn as 0, 1, 2, 2, 2.
	/// </summary>
	public void GamePlayStars ()
	{
		// Logs the counter on every call, which Update makes once per frame.
		Debug.Log ("current lev :" + LevelManager.CurrentLevCounter);
		//Vehicle 1
		if (LevelManager.CurrentLevCounter == 0 || LevelManager.CurrentLevCounter == 13) {
			// Step zero gives every star sprite 2, looping over the whole array instead of fixed
			// indices.
			for (int i = 0; i < stars.Length; i++) {
				stars [i].sprite = starSP [2];
			}
		} else if (LevelManager.CurrentLevCounter == 1 || LevelManager.CurrentLevCounter == 14) {
			stars [0].sprite = starSP [1];
			stars [1].sprite = starSP [2];
			stars [2].sprite = starSP [2];
			stars [3].sprite = starSP [2];
			stars [4].sprite = starSP [2];
		} else if (LevelManager.CurrentLevCounter == 2 || LevelManager.CurrentLevCounter == 15) {
			stars [0].sprite = starSP [0];
			stars [1].sprite = starSP [2];
			stars [2].sprite = starSP [2];
			stars [3].sprite = starSP [2];
			stars [4].sprite = starSP [2];
		} else if (LevelManager.CurrentLevCounter == 3 || LevelManager.CurrentLevCounter == 16) {
			stars [0].sprite = starSP [0];
			stars [1].sprite = starSP [1];
			stars [2].sprite = starSP [2];
			stars [3].sprite = starSP [2];
			stars [4].sprite = starSP [2];
		} else if (LevelManager.CurrentLevCounter == 4 || LevelManager.CurrentLevCounter == 17) {
			stars [0].sprite = starSP [0];
			stars [1].sprite = starSP [0];
			stars [2].sprite = starSP [2];
			stars [3].sprite = starSP [2];
			stars [4].sprite = starSP [2];
		} else if (LevelManager.CurrentLevCounter == 5|| LevelManager.CurrentLevCounter == 18 || LevelManager.CurrentLevCounter == 19) {
			// Step 5, shared by counters 5, 18 and 19.
			stars [0].sprite = starSP [0];
			stars [1].sprite = starSP [0];
			stars [2].sprite = starSP [1];
			stars [3].sprite = starSP [2];
			stars [4].sprite = starSP [2];
		} else if (LevelManager.CurrentLevCounter == 6|| LevelManager.CurrentLevCounter == 20) {
			// Step 6 puts sprite 0 on three stars with no sprite 1.
			stars [0].sprite = starSP [0];
			stars [1].sprite = starSP [0];
			stars [2].sprite = starSP [0];
			stars [3].sprite = starSP [2];
			stars [4].sprite = starSP [2];
		} else if (LevelManager.CurrentLevCounter == 7|| LevelManager.CurrentLevCounter == 21) {
			stars [0].sprite = starSP [0];
			stars [1].sprite = starSP [0];
			stars [2].sprite = starSP [0];
			stars [3].sprite = starSP [1];
			stars [4].sprite = starSP [2];
		} else if (LevelManager.CurrentLevCounter == 8|| LevelManager.CurrentLevCounter == 22) {
			stars [0].sprite = starSP [0];
			stars [1].sprite = starSP [0];
			stars [2].sprite = starSP [0];
			stars [3].sprite = starSP [0];
			stars [4].sprite = starSP [2];
		} else if (LevelManager.CurrentLevCounter == 9 || LevelManager.CurrentLevCounter == 23) {
			stars [0].sprite = starSP [0];
			stars [1].sprite = starSP [0];
			stars [2].sprite = starSP [0];
			stars [3].sprite = starSP [0];
			// Counters 10 to 12, counters above 23 and negative counters match no branch, so the
			// stars keep whatever sprites they had.
			stars [4].sprite = starSP [1];
		} 
		
		
	}



	/// <summary>
	/// Sets the same layout for each counter as GamePlayStars, but without the log call. Update
	/// calls it after GamePlayStars when only isLevelFailed is set.
	/// </summary>
	public void LevFailedStars ()
	{
		//Vehicle 1

		if (LevelManager.CurrentLevCounter == 0|| LevelManager.CurrentLevCounter == 13 ) {
			// Counters 0 and 13 again give sprite 2 to every star in the array.
			for (int i = 0; i < stars.Length; i++) {
				stars [i].sprite = starSP [2];
			}
		} else if (LevelManager.CurrentLevCounter == 1|| LevelManager.CurrentLevCounter == 14) {
			stars [0].sprite = starSP [1];
			stars [1].sprite = starSP [2];
			stars [2].sprite = starSP [2];
			stars [3].sprite = starSP [2];
			stars [4].sprite = starSP [2];
		} else if (LevelManager.CurrentLevCounter == 2|| LevelManager.CurrentLevCounter == 15) {
			stars [0].sprite = starSP [0];
			stars [1].sprite = starSP [2];
			stars [2].sprite = starSP [2];
			stars [3].sprite = starSP [2];
			stars [4].sprite = starSP [2];
		} else if (LevelManager.CurrentLevCounter == 3|| LevelManager.CurrentLevCounter == 16) {
			stars [0].sprite = starSP [0];
			stars [1].sprite = starSP [1];
			stars [2].sprite = starSP [2];
			stars [3].sprite = starSP [2];
			stars [4].sprite = starSP [2];
		} else if (LevelManager.CurrentLevCounter == 4|| LevelManager.CurrentLevCounter == 17) {
			stars [0].sprite = starSP [0];
			stars [1].sprite = starSP [0];
			stars [2].sprite = starSP [2];
			stars [3].sprite = starSP [2];
			stars [4].sprite = starSP [2];
		} else if (LevelManager.CurrentLevCounter == 5|| LevelManager.CurrentLevCounter == 18 || LevelManager.CurrentLevCounter == 19) {
			stars [0].sprite = starSP [0];
			stars [1].sprite = starSP [0];
			stars [2].sprite = starSP [1];
			stars [3].sprite = starSP [2];
			stars [4].sprite = starSP [2];
		} else if (LevelManager.CurrentLevCounter == 6|| LevelManager.CurrentLevCounter == 20) {
			stars [0].sprite = starSP [0];
			stars [1].sprite = starSP [0];
			stars [2].sprite = starSP [0];
			stars [3].sprite = starSP [2];
			stars [4].sprite = starSP [2];
		} else if (LevelManager.CurrentLevCounter == 7|| LevelManager.CurrentLevCounter == 21) {
			stars [0].sprite = starSP [0];
			stars [1].sprite = starSP [0];
			stars [2].sprite = starSP [0];
			stars [3].sprite = starSP [1];
			stars [4].sprite = starSP [2];
		} else if (LevelManager.CurrentLevCounter == 8|| LevelManager.CurrentLevCounter == 22) {
			stars [0].sprite = starSP [0];
			stars [1].sprite = starSP [0];
			stars [2].sprite = starSP [0];
			stars [3].sprite = starSP [0];
			stars [4].sprite = starSP [2];
		} else if (LevelManager.CurrentLevCounter == 9|| LevelManager.CurrentLevCounter == 23) {
			stars [0].sprite = starSP [0];
			stars [1].sprite = starSP [0];
			stars [2].sprite = starSP [0];
			stars [3].sprite = starSP [0];
			stars [4].sprite = starSP [1];
		} 
		
		
	}

	/// <summary>
	/// Each layout is one half-step ahead of GamePlayStars, so completing level 9 or 23 fills all
	/// five stars; counter 18 adds no step, as the menu's SuperStar 19 shows.
	/// </summary>
	public void LevComptStars ()
	{
		//Vehicle 1

		if (LevelManager.CurrentLevCounter == 0 || LevelManager.CurrentLevCounter == 13 ) {
		
			// Counters 0 and 13 show step 1 here, one more than while playing.
			stars [0].sprite = starSP [1];
			stars [1].sprite = starSP [2];
			stars [2].sprite = starSP [2];
			stars [3].sprite = starSP [2];
			stars [4].sprite = starSP [2];
		} else if (LevelManager.CurrentLevCounter == 1 || LevelManager.CurrentLevCounter == 14) {
			stars [0].sprite = starSP [0];
			stars [1].sprite = starSP [2];
			stars [2].sprite = starSP [2];
			stars [3].sprite = starSP [2];
			stars [4].sprite = starSP [2];
		} else if (LevelManager.CurrentLevCounter == 2 || LevelManager.CurrentLevCounter == 15) {
			stars [0].sprite = starSP [0];
			stars [1].sprite = starSP [1];
			stars [2].sprite = starSP [2];
			stars [3].sprite = starSP [2];
			stars [4].sprite = starSP [2];
		} else if (LevelManager.CurrentLevCounter == 3 || LevelManager.CurrentLevCounter == 16) {
			stars [0].sprite = starSP [0];
			stars [1].sprite = starSP [0];
			stars [2].sprite = starSP [2];
			stars [3].sprite = starSP [2];
			stars [4].sprite = starSP [2];
		} else if (LevelManager.CurrentLevCounter == 4 || LevelManager.CurrentLevCounter == 17 || LevelManager.CurrentLevCounter == 18) {
			// Step 5 for counters 4, 17 and 18; counter 19 falls through to the next branch.
			stars [0].sprite = starSP [0];
			stars [1].sprite = starSP [0];
			stars [2].sprite = starSP [1];
			stars [3].sprite = starSP [2];
			stars [4].sprite = starSP [2];
		} else if (LevelManager.CurrentLevCounter == 5 || LevelManager.CurrentLevCounter == 19) {
			stars [0].sprite = starSP [0];
			stars [1].sprite = starSP [0];
			stars [2].sprite = starSP [0];
			stars [3].sprite = starSP [2];
			stars [4].sprite = starSP [2];
		} else if (LevelManager.CurrentLevCounter == 6 || LevelManager.CurrentLevCounter == 20) {
			// Worked example: counter 20 shows 0, 0, 0, 1, 2 on completion, against 0, 0, 0, 2, 2
			// while playing.
			stars [0].sprite = starSP [0];
			stars [1].sprite = starSP [0];
			stars [2].sprite = starSP [0];
			stars [3].sprite = starSP [1];
			stars [4].sprite = starSP [2];
		} else if (LevelManager.CurrentLevCounter == 7 || LevelManager.CurrentLevCounter == 21) {
			stars [0].sprite = starSP [0];
			stars [1].sprite = starSP [0];
			stars [2].sprite = starSP [0];
			stars [3].sprite = starSP [0];
			stars [4].sprite = starSP [2];
		} else if (LevelManager.CurrentLevCounter == 8 || LevelManager.CurrentLevCounter == 22) {
			stars [0].sprite = starSP [0];
			stars [1].sprite = starSP [0];
			stars [2].sprite = starSP [0];
			stars [3].sprite = starSP [0];
			stars [4].sprite = starSP [1];
		} else if (LevelManager.CurrentLevCounter == 9 || LevelManager.CurrentLevCounter == 23) {
			stars [0].sprite = starSP [0];
			stars [1].sprite = starSP [0];
			stars [2].sprite = starSP [0];
			stars [3].sprite = starSP [0];
			// Counters 9 and 23 give sprite 0 to all five stars, the only layout that does so.
			stars [4].sprite = starSP [0];
		} 


	}

	
}
