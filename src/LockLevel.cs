using UnityEngine;

public class LockLevel : MonoBehaviour {

	public static int worlds = 1;
	public static int levels = 8;

	int worldIndex;
	int levelIndex;

	// Use this for initialization
	void Start () {
		// Sets keys level1:2 through level1:8 to 0 where not saved yet; other saves stay.
		LockLevels();
	}

	//Lock level starter from the begginning levels
	void LockLevels(){
		for(int i = 0; i < worlds; i++){
			for(int j = 1; j < levels; j++){
				worldIndex = i+1;
				levelIndex = j+1;
				if(!PlayerPrefs.HasKey("level" + worldIndex.ToString() + ":" + levelIndex.ToString())){
					PlayerPrefs.SetInt("level" + worldIndex.ToString() + ":" + levelIndex.ToString(), 0);
				}
			}
		}
	}
}
