/*
 * Menu controller that starts Heyzap, prefetches a rewarded ad, caches a Chartboost interstitial,
 * toggles an exit panel and loads a scene by a stored build index; value must run before
 * LoadLevel, otherwise index 0 loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Heyzap;
public class MyCode : MonoBehaviour
{
    public GameObject Exit;
    private int current_index=0;
    // Start is called before the first frame update
    void Start()
    {
        // Time scale persists across scene loads, so reset it to normal speed here.
        Time.timeScale = 1;
       
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZIncentivizedAd.Fetch();
        ChartboostSDK.CBExternal.cacheInterstitial(ChartboostSDK.CBLocation.Default);
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void ExitScreen()
    {
        ChartboostSDK.CBExternal.showInterstitial(ChartboostSDK.CBLocation.Default);
        Exit.SetActive(true);
    }


    
    public void NotExit() {
        Exit.SetActive(false);
    }
    public void Quit()
    {
        Application.Quit();
    }
    public void value(int val)
    {
        current_index = val;
    }
    public void LoadLevel()
    {
        if (HZIncentivizedAd.IsAvailable())
        {
            HZIncentivizedAd.Show();
        }

        // Runs whether or not an ad was shown.
        SceneManager.LoadScene(current_index);
    }
    
}
