/*
 * Shows whether one level button's level is unlocked, sets its three star images, and starts that
 * level when asked. The GameObject's own name, "Lev1" to "Lev30", chooses which saved values are
 * used. Start compares the integer PlayerPrefs key "LevNo" with a threshold to decide the lock,
 * reads a per-level key for the star pattern, and sets the three Image sprites and the lock
 * overlay. LoadLevToPlay repeats the same unlock test, stores a zero-based level index in the
 * static LevelManager.CurrentLevCounter, activates an optional loading panel and loads scene build
 * index 1. Neither method depends on the other having run first.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each instance works only from its exact gameObject.name, so renaming the object in the scene,
/// for example to "Level1" or "Lev 1", makes both Start and LoadLevToPlay do nothing.
/// </summary>
public class SelectLevel : MonoBehaviour {
	/// <summary>
	/// StarSp must hold at least two sprites. Index 0 goes to the leading star slots, up to the
	/// saved value, and index 1 goes to the rest. With fewer than two elements, any branch that
	/// assigns sprites throws IndexOutOfRangeException. Elements past index 1 are never read.
	/// </summary>
	public Sprite[] StarSp;
	/// <summary>
	/// star1, star2 and star3 get StarSp[0] left to right. A saved value of 1 gives it to star1
	/// only, 2 to star1 and star2, and 3 to all three. The remaining slots get StarSp[1].
	/// </summary>
	public Image star1;
	public Image star2;
	public Image star3;
	/// <summary>
	/// Only the branches for Lev2 to Lev30 switch lockImg. Its GameObject is deactivated when the
	/// level is unlocked and activated when it is not. The Lev1 branch never touches it, so for
	/// Lev1 it keeps whatever active state the scene gave it.
	/// </summary>
	public Image lockImg;
	/// <summary>
	/// This is optional: LoadLevToPlay checks it for null before use. It is only ever activated,
	/// just before the scene load, and never deactivated here.
	/// </summary>
	public GameObject loadingPageObj;

	// Use this for initialization
	void Start ()
	{
		// Each branch compares gameObject.name with an exact, case-sensitive string, and the chain
		// stops at the first match. A name outside "Lev1" to "Lev30" leaves every image unchanged.
		// Start runs once, before the object's first frame, so the display shows PlayerPrefs as
		// they were at that moment and is not refreshed if the values change later.
		if (this.gameObject.name == "Lev1") {
			// Lev1 has no lock test and always shows stars, read from key "Lev0". The button names
			// are one-based while the star keys are zero-based, so button "LevK" reads key
			// "Lev{K-1}". PlayerPrefs.GetInt returns 0 for a missing key, so before anything is
			// saved this reaches the last branch and shows StarSp[1] in all three slots.
			if (PlayerPrefs.GetInt ("Lev0") == 3) {
				// A value of 3 gives StarSp[0] to all three slots.
				star1.sprite = StarSp [0];
				star2.sprite = StarSp [0];
				star3.sprite = StarSp [0];
			} else if (PlayerPrefs.GetInt ("Lev0") == 2) {
				// A value of 2 gives StarSp[0] to star1 and star2, and StarSp[1] to star3.
				star1.sprite = StarSp [0];
				star2.sprite = StarSp [0];
				star3.sprite = StarSp [1];
			} else if (PlayerPrefs.GetInt ("Lev0") == 1) {
				// A value of 1 gives StarSp[0] to star1 only.
				star1.sprite = StarSp [0];
				star2.sprite = StarSp [1];
				star3.sprite = StarSp [1];
			} else if (PlayerPrefs.GetInt ("Lev0") == 0) {
				// A value of 0 gives StarSp[1] to every slot. A value outside 0 to 3, such as -1
				// or 4, matches none of the four tests, so the sprites keep whatever the scene
				// assigned. The same holds in every later branch.
				star1.sprite = StarSp [1];
				star2.sprite = StarSp [1];
				star3.sprite = StarSp [1];
			}
		} else if (this.gameObject.name == "Lev2") {
			// From Lev2 on, level K counts as unlocked when "LevNo" is at least K-1. For example,
			// with LevNo = 3, Lev2, Lev3 and Lev4 pass (3 >= 1, 2, 3) and Lev5 fails (3 < 4). A
			// missing "LevNo" reads as 0, so at first only Lev1 appears unlocked.
			if (PlayerPrefs.GetInt ("LevNo") >= 1) {
				// Lev2's stars come from key "Lev1", one below the button number, with the same
				// 3/2/1/0 mapping used for Lev1.
				if (PlayerPrefs.GetInt ("Lev1") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev1") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev1") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev1") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				// The overlay is hidden only on the unlocked path, after the star sprites have
				// been set.
				lockImg.gameObject.SetActive (false);
			} else {
				// When locked, the overlay is shown and the three star images are not assigned at
				// all. They keep their scene sprites instead of showing StarSp[1].
				lockImg.gameObject.SetActive (true);
			}
			
		} else if (this.gameObject.name == "Lev3") {
			// This is the Lev2 pattern with every number shifted by one: the threshold is 2 and
			// the star key is "Lev2". Each later branch shifts the same way up to Lev30. A new
			// button name therefore needs a branch here with threshold K-1 and key "Lev{K-1}",
			// plus a matching branch in LoadLevToPlay. Without both, that button stays idle.
			if (PlayerPrefs.GetInt ("LevNo") >= 2) {
				if (PlayerPrefs.GetInt ("Lev2") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev2") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev2") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev2") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				lockImg.gameObject.SetActive (true);
			}
		} else if (this.gameObject.name == "Lev4") {
			// For example, Lev4 appears unlocked once LevNo reaches 3, and its stars then come
			// from key "Lev3".
			if (PlayerPrefs.GetInt ("LevNo") >= 3) {
				if (PlayerPrefs.GetInt ("Lev3") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev3") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev3") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev3") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				lockImg.gameObject.SetActive (true);
			}
		} else if (this.gameObject.name == "Lev5") {
			if (PlayerPrefs.GetInt ("LevNo") >= 4) {
				if (PlayerPrefs.GetInt ("Lev4") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev4") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev4") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev4") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				lockImg.gameObject.SetActive (true);
			}
		} else if (this.gameObject.name == "Lev6") {
			if (PlayerPrefs.GetInt ("LevNo") >= 5) {
				if (PlayerPrefs.GetInt ("Lev5") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev5") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev5") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev5") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				lockImg.gameObject.SetActive (true);
			}
		} else if (this.gameObject.name == "Lev7") {
			// Lev7 checks LevNo >= 6. If LevNo is 6 and "Lev6" holds 2, star1 and star2 get
			// StarSp[0], star3 gets StarSp[1], and lockImg is deactivated.
			if (PlayerPrefs.GetInt ("LevNo") >= 6) {
				if (PlayerPrefs.GetInt ("Lev6") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev6") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev6") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev6") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				lockImg.gameObject.SetActive (true);
			}
		} else if (this.gameObject.name == "Lev8") {
			if (PlayerPrefs.GetInt ("LevNo") >= 7) {
				if (PlayerPrefs.GetInt ("Lev7") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev7") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev7") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev7") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				lockImg.gameObject.SetActive (true);
			}
		} else if (this.gameObject.name == "Lev9") {
			if (PlayerPrefs.GetInt ("LevNo") >= 8) {
				if (PlayerPrefs.GetInt ("Lev8") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev8") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev8") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev8") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				lockImg.gameObject.SetActive (true);
			}
		} else if (this.gameObject.name == "Lev10") {
			// The names "Lev1" and "Lev10" differ, and the comparison is full-string equality, not
			// a prefix test. That is why Lev10 reaches this branch and not the Lev1 one.
			if (PlayerPrefs.GetInt ("LevNo") >= 9) {
				if (PlayerPrefs.GetInt ("Lev9") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev9") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev9") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev9") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				lockImg.gameObject.SetActive (true);
			}
		} else if (this.gameObject.name == "Lev11") {
			if (PlayerPrefs.GetInt ("LevNo") >= 10) {
				if (PlayerPrefs.GetInt ("Lev10") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev10") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev10") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev10") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				lockImg.gameObject.SetActive (true);
			}
		} else if (this.gameObject.name == "Lev12") {
			if (PlayerPrefs.GetInt ("LevNo") >= 11) {
				if (PlayerPrefs.GetInt ("Lev11") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev11") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev11") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev11") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				lockImg.gameObject.SetActive (true);
			}
		} else if (this.gameObject.name == "Lev13") {
			if (PlayerPrefs.GetInt ("LevNo") >= 12) {
				if (PlayerPrefs.GetInt ("Lev12") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev12") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev12") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev12") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				lockImg.gameObject.SetActive (true);
			}
		} else if (this.gameObject.name == "Lev14") {
			if (PlayerPrefs.GetInt ("LevNo") >= 13) {
				if (PlayerPrefs.GetInt ("Lev13") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev13") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev13") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev13") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				lockImg.gameObject.SetActive (true);
			}
		} else if (this.gameObject.name == "Lev15") {
			if (PlayerPrefs.GetInt ("LevNo") >= 14) {
				if (PlayerPrefs.GetInt ("Lev14") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev14") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev14") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev14") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				lockImg.gameObject.SetActive (true);
			}
		} else if (this.gameObject.name == "Lev16") {
			if (PlayerPrefs.GetInt ("LevNo") >= 15) {
				if (PlayerPrefs.GetInt ("Lev15") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev15") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev15") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev15") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				lockImg.gameObject.SetActive (true);
			}
		} else if (this.gameObject.name == "Lev17") {
			if (PlayerPrefs.GetInt ("LevNo") >= 16) {
				if (PlayerPrefs.GetInt ("Lev16") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev16") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev16") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev16") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				lockImg.gameObject.SetActive (true);
			}
		} else if (this.gameObject.name == "Lev18") {
			if (PlayerPrefs.GetInt ("LevNo") >= 17) {
				if (PlayerPrefs.GetInt ("Lev17") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev17") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev17") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev17") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				lockImg.gameObject.SetActive (true);
			}
		} else if (this.gameObject.name == "Lev19") {
			if (PlayerPrefs.GetInt ("LevNo") >= 18) {
				if (PlayerPrefs.GetInt ("Lev18") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev18") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev18") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev18") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				lockImg.gameObject.SetActive (true);
			}
		} else if (this.gameObject.name == "Lev20") {
			// Lev20 is unlocked at LevNo >= 19 and reads key "Lev19". With LevNo = 18 it shows the
			// overlay and does not read "Lev19".
			if (PlayerPrefs.GetInt ("LevNo") >= 19) {
				if (PlayerPrefs.GetInt ("Lev19") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev19") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev19") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev19") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				lockImg.gameObject.SetActive (true);
			}
		} else if (this.gameObject.name == "Lev21") {
			if (PlayerPrefs.GetInt ("LevNo") >= 20) {
				if (PlayerPrefs.GetInt ("Lev20") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev20") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev20") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev20") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				lockImg.gameObject.SetActive (true);
			}
		} else if (this.gameObject.name == "Lev22") {
			if (PlayerPrefs.GetInt ("LevNo") >= 21) {
				if (PlayerPrefs.GetInt ("Lev21") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev21") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev21") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev21") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				lockImg.gameObject.SetActive (true);
			}
		} else if (this.gameObject.name == "Lev23") {
			if (PlayerPrefs.GetInt ("LevNo") >= 22) {
				if (PlayerPrefs.GetInt ("Lev22") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev22") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev22") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev22") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				lockImg.gameObject.SetActive (true);
			}
		} else if (this.gameObject.name == "Lev24") {
			// The thresholds never skip a number, so raising LevNo by one unlocks exactly one more
			// button, the one whose number is LevNo + 1.
			if (PlayerPrefs.GetInt ("LevNo") >= 23) {
				if (PlayerPrefs.GetInt ("Lev23") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev23") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev23") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev23") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				lockImg.gameObject.SetActive (true);
			}
		} else if (this.gameObject.name == "Lev25") {
			if (PlayerPrefs.GetInt ("LevNo") >= 24) {
				if (PlayerPrefs.GetInt ("Lev24") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev24") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev24") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev24") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				lockImg.gameObject.SetActive (true);
			}
		} else if (this.gameObject.name == "Lev26") {
			if (PlayerPrefs.GetInt ("LevNo") >= 25) {
				if (PlayerPrefs.GetInt ("Lev25") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev25") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev25") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev25") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				lockImg.gameObject.SetActive (true);
			}
		} else if (this.gameObject.name == "Lev27") {
			if (PlayerPrefs.GetInt ("LevNo") >= 26) {
				if (PlayerPrefs.GetInt ("Lev26") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev26") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev26") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev26") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				lockImg.gameObject.SetActive (true);
			}
		} else if (this.gameObject.name == "Lev28") {
			if (PlayerPrefs.GetInt ("LevNo") >= 27) {
				if (PlayerPrefs.GetInt ("Lev27") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev27") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev27") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev27") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				lockImg.gameObject.SetActive (true);
			}
		} else if (this.gameObject.name == "Lev29") {
			if (PlayerPrefs.GetInt ("LevNo") >= 28) {
				if (PlayerPrefs.GetInt ("Lev28") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev28") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev28") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev28") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				lockImg.gameObject.SetActive (true);
			}
		} else if (this.gameObject.name == "Lev30") {
			// Lev30 is the last name handled: its threshold is 29 and its star key is "Lev29". A
			// LevNo above 29 changes nothing further here, because no branch exists for a higher
			// name.
			if (PlayerPrefs.GetInt ("LevNo") >= 29) {
				if (PlayerPrefs.GetInt ("Lev29") == 3) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				} else if (PlayerPrefs.GetInt ("Lev29") == 2) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev29") == 1) {
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				} else if (PlayerPrefs.GetInt ("Lev29") == 0) {
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				lockImg.gameObject.SetActive (false);
			} else {
				// As for every level after Lev1, a locked Lev30 shows the overlay and leaves its
				// star images untouched.
				lockImg.gameObject.SetActive (true);
			}
		}
	}
	
	/// <summary>
	/// Starts the level this object is named for, but only when Start would show it unlocked,
	/// because the name and "LevNo" tests are the same. A locked or unrecognised button does
	/// nothing when this is called. The method returns nothing and reports nothing. It passes the
	/// chosen level to the loaded scene only through the static LevelManager.CurrentLevCounter.
	/// </summary>
	public void LoadLevToPlay ()
	{
		// Like Start, this checks Lev1 without any "LevNo" condition, so Lev1 can always be
		// loaded.
		if (this.gameObject.name == "Lev1") {
			
			// CurrentLevCounter is zero-based: Lev1 stores 0 and LevK stores K-1, the same number
			// as that level's star key "Lev{K-1}". It is set before the load call. As a static
			// field it stays readable after the scene changes.
			LevelManager.CurrentLevCounter = 0;
			
			// The null check lets a button work with no loading panel assigned. The panel is
			// activated just before the load call.
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			
			// Every branch loads the same scene, build index 1. The levels differ here only in the
			// CurrentLevCounter value set just above.
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev2" && PlayerPrefs.GetInt ("LevNo") >= 1) {
			// Lev2 passes only when LevNo >= 1, and then stores index 1. If the name matches but
			// LevNo is too low, the test is false. Evaluation moves on to the later else-if tests,
			// none of which can match this name, so the call ends with no effect.
			LevelManager.CurrentLevCounter = 1;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev3" && PlayerPrefs.GetInt ("LevNo") >= 2) {
			LevelManager.CurrentLevCounter = 2;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev4" && PlayerPrefs.GetInt ("LevNo") >= 3) {
			LevelManager.CurrentLevCounter = 3;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev5" && PlayerPrefs.GetInt ("LevNo") >= 4) {
			LevelManager.CurrentLevCounter = 4;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev6" && PlayerPrefs.GetInt ("LevNo") >= 5) {
			LevelManager.CurrentLevCounter = 5;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev7" && PlayerPrefs.GetInt ("LevNo") >= 6) {
			LevelManager.CurrentLevCounter = 6;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev8" && PlayerPrefs.GetInt ("LevNo") >= 7) {
			LevelManager.CurrentLevCounter = 7;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev9" && PlayerPrefs.GetInt ("LevNo") >= 8) {
			LevelManager.CurrentLevCounter = 8;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev10" && PlayerPrefs.GetInt ("LevNo") >= 9) {
			// For example, Lev10 with LevNo = 9 stores 9 and loads the scene. With LevNo = 8
			// nothing is stored and no scene loads.
			LevelManager.CurrentLevCounter = 9;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev11" && PlayerPrefs.GetInt ("LevNo") >= 10) {
			LevelManager.CurrentLevCounter = 10;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev12" && PlayerPrefs.GetInt ("LevNo") >= 11) {
			LevelManager.CurrentLevCounter = 11;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev13" && PlayerPrefs.GetInt ("LevNo") >= 12) {
			LevelManager.CurrentLevCounter = 12;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev14" && PlayerPrefs.GetInt ("LevNo") >= 13) {
			LevelManager.CurrentLevCounter = 13;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev15" && PlayerPrefs.GetInt ("LevNo") >= 14) {
			LevelManager.CurrentLevCounter = 14;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev16" && PlayerPrefs.GetInt ("LevNo") >= 15) {
			LevelManager.CurrentLevCounter = 15;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev17" && PlayerPrefs.GetInt ("LevNo") >= 16) {
			LevelManager.CurrentLevCounter = 16;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev18" && PlayerPrefs.GetInt ("LevNo") >= 17) {
			LevelManager.CurrentLevCounter = 17;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev19" && PlayerPrefs.GetInt ("LevNo") >= 18) {
			LevelManager.CurrentLevCounter = 18;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev20" && PlayerPrefs.GetInt ("LevNo") >= 19) {
			// Each threshold here equals the one Start uses for the same name. Changing one
			// without the other would let a button that shows a lock still load, or a button that
			// shows no lock refuse to load.
			LevelManager.CurrentLevCounter = 19;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev21" && PlayerPrefs.GetInt ("LevNo") >= 20) {
			LevelManager.CurrentLevCounter = 20;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev22" && PlayerPrefs.GetInt ("LevNo") >= 21) {
			LevelManager.CurrentLevCounter = 21;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev23" && PlayerPrefs.GetInt ("LevNo") >= 22) {
			LevelManager.CurrentLevCounter = 22;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev24" && PlayerPrefs.GetInt ("LevNo") >= 23) {
			LevelManager.CurrentLevCounter = 23;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev25" && PlayerPrefs.GetInt ("LevNo") >= 24) {
			LevelManager.CurrentLevCounter = 24;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev26" && PlayerPrefs.GetInt ("LevNo") >= 25) {
			LevelManager.CurrentLevCounter = 25;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev27" && PlayerPrefs.GetInt ("LevNo") >= 26) {
			LevelManager.CurrentLevCounter = 26;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev28" && PlayerPrefs.GetInt ("LevNo") >= 27) {
			LevelManager.CurrentLevCounter = 27;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev29" && PlayerPrefs.GetInt ("LevNo") >= 28) {
			LevelManager.CurrentLevCounter = 28;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			Application.LoadLevel (1);
		} else if (this.gameObject.name == "Lev30" && PlayerPrefs.GetInt ("LevNo") >= 29) {
			// Lev30 stores the highest index, 29. An object with any other name, such as "Lev31",
			// fails every test and the call does nothing.
			LevelManager.CurrentLevCounter = 29;
			if (loadingPageObj != null) {
				loadingPageObj.SetActive (true);
			}
			// LoadLevel is given a build index, not a scene name. Reordering scenes in the build
			// settings changes which scene every level button opens.
			Application.LoadLevel(1);
		}
	}
	
	
	
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
