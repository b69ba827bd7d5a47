/*
 * Opens the pause menu on a pointer press unless it is already open, the level has completed or
 * failed, HomeButton.isFreeRideReadytogo is set, or the intro camera move is unfinished. Opening
 * it also pauses all audio and replays the menu animation from its start.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class InputControllerSR : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

    public GameObject pauseObj;
   public DG.Tweening.DOTweenAnimation pausemenuAnim;



	void Start () {
	
	
    }
	
	void Update () {
        
	
	}

   
    public void OnPointerDown(PointerEventData eventData)
    {
        if (pauseObj != null && !pauseObj.activeSelf && !Destination.isLevelComplete && !Destination.isLevelFailed && !HomeButton.isFreeRideReadytogo && CameraLerpSR.islerpCompleted) {
           
            pauseObj.SetActive (true); 
            PauseMenu.isPauseMenu=true;
            AudioListener.pause = true;
            pausemenuAnim.DORestart(false);
            SoundController.Static.PlayButtonClickSound();
        }

    }

    public void OnPointerUp(PointerEventData eventData)
    {
        
    }
}
