/*
 * Fills each assigned image from 0 to 1 over about one second. Each frame it also empties the
 * first three images of every AllPowers entry whose object is inactive, so a power-up that is
 * shown again starts from empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class FillPowerUps : MonoBehaviour {
    public Image[] power1Fill;
    public FillPowerUps[] AllPowers;
    // Use this for initialization

    void Awake()
    {
        for (int i = 0; i < power1Fill.Length; i++)
        {
            power1Fill[i].fillAmount = 0.0f;
        }
    }
	void Start () {
        for (int i = 0; i < power1Fill.Length; i++)
        {
            power1Fill[i].fillAmount = 0.0f;
        }
    }
	
	// Update is called once per frame
	void Update () {
        for (int i = 0; i < power1Fill.Length; i++)
        {
            if (power1Fill[i].fillAmount < 1)
            {
                power1Fill[i].fillAmount += Time.deltaTime;
            }
        }

        UpdatePowerUps();
    }
    public void UpdatePowerUps()
    {
        for (int j = 0; j < AllPowers.Length; j++)
        {
            if (!AllPowers[j].gameObject.activeSelf)
            {
                // Each listed instance must hold at least three images in power1Fill.
                for (int i = 0; i < 3; i++)
                {
                    AllPowers[j].power1Fill[i].fillAmount = 0.0f;
                }
            }
        }
    }
}
