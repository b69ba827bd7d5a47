// Stand-ins for the ad services (not rebuilt here): each instance is set when its object wakes, and
// asking for an ad shows none; it only counts that it was asked.
using UnityEngine;

public class chart_Ads : MonoBehaviour
{
    public static chart_Ads chart_AdsInstance;
    public int asked;

    void Awake()
    {
        chart_AdsInstance = this;
    }

    public void ShowAds()
    {
        asked++;
    }
}

public class AdmobManagerAds : MonoBehaviour
{
    public static AdmobManagerAds Admob_AdsInstance;
    public int asked;

    void Awake()
    {
        Admob_AdsInstance = this;
    }

    public void showAds()
    {
        asked++;
    }
}

public class UnityAdsExample : MonoBehaviour
{
}

/// <summary>The exit screen's ad: counts the clicks on its link.</summary>
public class Exit_Ads : MonoBehaviour
{
    public int clicks;

    public void GetClickCount()
    {
        clicks++;
    }
}

/// <summary>The exit screen's ad link, empty until the ad service sets one.</summary>
public class Sprite_Saver : MonoBehaviour
{
    public static Sprite_Saver _Instance;
    public string s1Link = string.Empty;

    void Awake()
    {
        _Instance = this;
    }
}
