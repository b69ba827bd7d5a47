/*
 * Switches between the cash store and the level-failed panels. Leaving the store, by cancelling or
 * after a purchase, reopens the failed panel for the current mode: levelFailedFreeObj in free ride
 * and levelFailedObj otherwise. Either is skipped if unassigned.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class RemoveAdsMenu : MonoBehaviour 
{
	public GameObject cashStoreObj,levelFailedObj,levelFailedFreeObj,cashStoreFreedObj;
	public DG.Tweening.DOTweenAnimation CashStoresbtns;
	public DG.Tweening.DOTweenAnimation CashStoresbtnsFree;

	void Start () 
	{
	
	}
	
	void Update () 
	{

	}
	/// <summary>
	/// Swaps this panel for the store without touching the failed panels.
	/// </summary>
	public void getCoinsShow()
	{
		cashStoreObj.SetActive(true);
		gameObject.SetActive(false);
	}
	public void CancelMenu()
	{
		gameObject.SetActive (false);
		if (HomeButton.isFreeRideActive == false) 
		{
			if(levelFailedObj!=null)
			{
				levelFailedObj.SetActive(true);
			}
		}
		else
		{
			if(levelFailedFreeObj!=null)
			{
				levelFailedFreeObj.SetActive(true);
			}
		}
	}
	public void puchasedButtons()
	{
		cashStoreObj.SetActive(false);
		if (HomeButton.isFreeRideActive == false) 
		{
			if(levelFailedObj!=null)
			{
				levelFailedObj.SetActive(true);
			}
		}
		else
		{
			if(levelFailedFreeObj!=null)
			{
				levelFailedFreeObj.SetActive(true);
			}
		}
	}
	/// <summary>
	/// NoAds bought (1, or 2 once the menu has shown it) switches to the store variant built for
	/// players without ads.
	/// </summary>
	public void HomeCashStoreShow()
	{
		if (PlayerPrefs.GetInt ("NoAds") >= 1) 
		{
			// The free-store panel opens only when CashStoresbtnsFree is assigned.
			if (CashStoresbtnsFree != null) 
			{			
				cashStoreFreedObj.SetActive (true);
				CashStoresbtnsFree.DORestart (false);

			}
		}
		else
		{
			if(cashStoreObj!=null)
			{
				cashStoreObj.SetActive(true);
				if (CashStoresbtns != null) 
				{
					CashStoresbtns.DORestart (false);
				}
			}
		}

	}
}
