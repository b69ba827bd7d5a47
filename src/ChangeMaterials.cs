/*
 * Recolors the current bike's material from a palette when a numbered button calls changeCol.
 * customizationshow shows or hides the color panel with a DOTween animation. The bike is picked by
 * the stored biketype index, and Start sets the Bike1 key to 1.
 */
using UnityEngine;
using DG.Tweening;
public class ChangeMaterials : MonoBehaviour {
	public Material[] materials;
	public GameObject colorObj;
	public Color[] newcolor;
  public DG.Tweening.DOTweenAnimation ColorAnimObj;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("Bike1", 1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void changeCol()
	{
		for(int i=1;i<14 ; i++ )
		{
			// Button names "1" to "13" map to newcolor[0] to [12], e.g. a button named 5 writes
			// newcolor[4]. This only happens when the Bike key for the current bike holds 0 or 1;
			// any other value changes nothing.
			if(gameObject.name == string.Empty + i && (PlayerPrefs.GetInt("Bike" + (PlayerPrefs.GetInt("biketype") + 1)) == 1)){
				
				// The key is offset by one from the index, e.g. biketype 2 reads Bike3 and
				// recolors materials[2].
				materials[PlayerPrefs.GetInt("biketype")].color = newcolor[i-1];
			}
			else if(gameObject.name == string.Empty + i && (PlayerPrefs.GetInt("Bike" + (PlayerPrefs.GetInt("biketype") + 1)) == 0))
			{
				materials[PlayerPrefs.GetInt("biketype")].color = newcolor[i-1];
				
			}
		}
	}
	public void customizationshow()
	{
		// Without a panel assigned, the call does nothing.
		if(colorObj != null)
		{
          // An inactive panel is shown and its tween restarted when the key is 0 or 1. Otherwise,
          // meaning the panel is already active or the key holds another value, the panel is
          // hidden and the tween is played backwards.
          if(colorObj.activeSelf == false && PlayerPrefs.GetInt("Bike" + (PlayerPrefs.GetInt("biketype") + 1)) == 1)
          {
              colorObj.SetActive(true);
              ColorAnimObj.DORestart(false);
          }
          else  if(colorObj.activeSelf == false && PlayerPrefs.GetInt("Bike" + (PlayerPrefs.GetInt("biketype") + 1)) == 0)
          {
            
              colorObj.SetActive(true);
              ColorAnimObj.DORestart(false);
          }
          else
          {
            
              colorObj.SetActive(false);
              ColorAnimObj.DOPlayBackwards();
          }
        }
        
	}
}
