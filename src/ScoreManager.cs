using UnityEngine;

/// <summary>
/// The level timer: timer is the seconds since the level started, counted with the game's time each
/// frame until timeIndicatorStop stops it. CashManager reads it as the time the level took.
/// </summary>
public class ScoreManager : MonoBehaviour {

	public float timer;
	bool isTimerStopped;

	void Update () {
		if (!isTimerStopped) {
			timer += Time.deltaTime;
		}
	}

	public void timeIndicatorStop () {
		isTimerStopped = true;
	}
}
