/*
 * Animates three menu objects (this one, animObj1 and animObj2) by swapping each one's Animator
 * controller, loaded from Resources, and by reordering them among their siblings. leftMove picks a
 * direction from this object's sibling index and current controller name. It stores that direction
 * in shared static flags and re-enables all three animators. onAnimComp moves whichever object has
 * reached index 2 or 29 back to index 0. An object sitting at index 2 or 29 loads a scene instead
 * of animating.
 */
using UnityEngine;

public class menuSr : MonoBehaviour {
	/// <summary>
	/// These are the animators of this object, animObj1 and animObj2, in that order. They are
	/// fetched in Start, so leftMove must not run before Start.
	/// </summary>
	Animator animator;
	Animator animator2;
	Animator animator3;
	public GameObject animObj1;
	public GameObject animObj2;
	/// <summary>
	/// These are static, so every menuSr instance shares one direction. Each Awake clears both, and
	/// a leftMove call that matches no case keeps the previous values.
	/// </summary>
	public static bool isLeft;
	public static bool isRight;

	void Awake()
	{
		isLeft = false;
		isRight = false;
	}

	// Use this for initialization
	void Start () 
	{
		animator = gameObject.GetComponent<Animator>();
		animator2 = animObj1.GetComponent<Animator>();
		animator3 = animObj2.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () 
	{	
	}

	/// <summary>
	/// The checks are ordered: an object at index 2 is moved to 0 before any index 29 check, and at
	/// most one object moves per call.
	/// </summary>
	public void onAnimComp()
	{
		if (transform.GetSiblingIndex () == 2)
		{
			transform.SetSiblingIndex(0);
		}
		else if (animObj1.transform.GetSiblingIndex () == 2)
		{
			animObj1.transform.SetSiblingIndex (0);
		}
		else if (animObj2.transform.GetSiblingIndex () == 2)
		{
			animObj2.transform.SetSiblingIndex (0);
		}
		else if (transform.GetSiblingIndex () == 29)
		{
			transform.SetSiblingIndex(0);
		}
		else if (animObj1.transform.GetSiblingIndex () == 29)
		{
			animObj1.transform.SetSiblingIndex (0);
		}
		else if (animObj2.transform.GetSiblingIndex () == 29)
		{
			animObj2.transform.SetSiblingIndex (0);
		}
	}

	/// <summary>
	/// The animation path runs only when this object is not at index 2. At index 2, one of three
	/// named objects shows the loading screen and loads scene 2, and any other name does nothing.
	/// </summary>
	public void leftMove()
	{
		if(transform.GetSiblingIndex () != 2)
		{
			// The direction comes from the pair of sibling index and current controller name, and
			// the index-0 cases also move this object to index 1. For example, index 0 with
			// controller Button3 or Button2 means left, while Button at index 0 means right.
			if (transform.GetSiblingIndex () == 0 && animator.runtimeAnimatorController.name == "Button3")
			{
				transform.SetSiblingIndex(1);
				isLeft = true;
				isRight = false;
			} 
			else if (transform.GetSiblingIndex () == 0 && animator.runtimeAnimatorController.name == "Button2") 
			{
				transform.SetSiblingIndex(1);
				isLeft = true;
				isRight = false;
			}
			else if (transform.GetSiblingIndex () == 1 && animator.runtimeAnimatorController.name == "Button1") 
			{								
				isLeft = false;
				isRight = true;				
			}
			else if (transform.GetSiblingIndex ()== 0 && animator.runtimeAnimatorController.name == "Button") 
			{								
				transform.SetSiblingIndex(1);
				isRight = true;
				isLeft = false;
			}
			else if (transform.GetSiblingIndex () == 1 && animator.runtimeAnimatorController.name == "Button4") 
			{
				isRight = true;
				isLeft = false;
			}

			// Each partner gets a controller chosen by its own index: left gives Button at index 2
			// and Button2 at index 0, and right gives Button3 and Button5. At any other index its
			// controller is left as it was.
			if (isLeft)
			{
				animator.runtimeAnimatorController = Resources.Load("Button1") as RuntimeAnimatorController;

				if (animObj1.transform.GetSiblingIndex () == 2) {
					animator2.runtimeAnimatorController = Resources.Load("Button") as RuntimeAnimatorController;
				}
				else if (animObj1.transform.GetSiblingIndex () == 0)
				{
					animator2.runtimeAnimatorController = Resources.Load("Button2") as RuntimeAnimatorController;
				}

				if (animObj2.transform.GetSiblingIndex () == 2) {
					animator3.runtimeAnimatorController = Resources.Load("Button") as RuntimeAnimatorController;
				}
				else if (animObj2.transform.GetSiblingIndex () == 0)
				{
					animator3.runtimeAnimatorController = Resources.Load("Button2") as RuntimeAnimatorController;
				}
			}
			else if (isRight)
			{				
				animator.runtimeAnimatorController = Resources.Load("Button4") as RuntimeAnimatorController;

				if (animObj1.transform.GetSiblingIndex () == 2) {
					animator2.runtimeAnimatorController = Resources.Load("Button3") as RuntimeAnimatorController;
				}
				else if (animObj1.transform.GetSiblingIndex () == 0)
				{
					animator2.runtimeAnimatorController = Resources.Load("Button5") as RuntimeAnimatorController;
				}

				if (animObj2.transform.GetSiblingIndex () == 2) {
					animator3.runtimeAnimatorController = Resources.Load("Button3") as RuntimeAnimatorController;
				}
				else if (animObj2.transform.GetSiblingIndex () == 0)
				{
					animator3.runtimeAnimatorController = Resources.Load("Button5") as RuntimeAnimatorController;
				}
			}	
			// All three are enabled together after the controller swaps, so they all play at once.
			animator.enabled = true;
			animator2.enabled = true;
			animator3.enabled = true;
		}
		else if (gameObject.name== "CARRED") 
		{			
			LoadingScreen46.show();
			Application.LoadLevel (2);
		}
		else if (gameObject.name== "CARBLUE") 
		{			
			LoadingScreen46.show();
			Application.LoadLevel (2);
		}
		else if (gameObject.name== "CARYELLOW") 
		{	
			LoadingScreen46.show();
			Application.LoadLevel (2);
		}
	}
				
	/// <summary>
	/// Loads a level scene only when this object sits at sibling index 29. CARn loads build index
	/// n+2, and apart from CAR1 it requires the stored LevNo to exceed n.
	/// </summary>
	public void LoadScene()
	{
        if (transform.GetSiblingIndex() == 29)
        {
            if (gameObject.name == "CAR1")
            {
				LoadingScreen46.show();
				Application.LoadLevel (3);
            }
            else if (gameObject.name == "CAR2" && PlayerPrefs.GetInt("LevNo") > 2)
            {
				LoadingScreen46.show();
				Application.LoadLevel (4);
            }
            else if (gameObject.name == "CAR3" && PlayerPrefs.GetInt("LevNo") > 3)
            {
				LoadingScreen46.show();
				Application.LoadLevel (5);
            }
            else if (gameObject.name == "CAR4" && PlayerPrefs.GetInt("LevNo") > 4)
            {
				LoadingScreen46.show();
				Application.LoadLevel (6);
            }
            else if (gameObject.name == "CAR5" && PlayerPrefs.GetInt("LevNo") > 5)
            {
				LoadingScreen46.show();
				Application.LoadLevel (7);
            }
            else if (gameObject.name == "CAR6" && PlayerPrefs.GetInt("LevNo") > 6)
            {
				LoadingScreen46.show();
				Application.LoadLevel (8);
            }
            else if (gameObject.name == "CAR7" && PlayerPrefs.GetInt("LevNo") > 7)
            {
				LoadingScreen46.show();
				Application.LoadLevel (9);
            }
            else if (gameObject.name == "CAR8" && PlayerPrefs.GetInt("LevNo") > 8)
            {
				LoadingScreen46.show();
				Application.LoadLevel (10);
            }
            else if (gameObject.name == "CAR9" && PlayerPrefs.GetInt("LevNo") > 9)
            {
				LoadingScreen46.show();
				Application.LoadLevel (11);
            }
            else if (gameObject.name == "CAR10" && PlayerPrefs.GetInt("LevNo") > 10)
            {
				LoadingScreen46.show();
				Application.LoadLevel (12);
            }
            else if (gameObject.name == "CAR11" && PlayerPrefs.GetInt("LevNo") > 11)
            {
				LoadingScreen46.show();
				Application.LoadLevel (13);
            }
            else if (gameObject.name == "CAR12" && PlayerPrefs.GetInt("LevNo") > 12)
            {
				LoadingScreen46.show();
				Application.LoadLevel (14);
            }
            else if (gameObject.name == "CAR13" && PlayerPrefs.GetInt("LevNo") > 13)
            {
				LoadingScreen46.show();
				Application.LoadLevel (15);
            }
            else if (gameObject.name == "CAR14" && PlayerPrefs.GetInt("LevNo") > 14)
            {
				LoadingScreen46.show();
				Application.LoadLevel (16);
            }
            else if (gameObject.name == "CAR15" && PlayerPrefs.GetInt("LevNo") > 15)
            {
				LoadingScreen46.show();
				Application.LoadLevel (17);
            }
        }
    }
}
