using UnityEngine;
using UnityEngine.SceneManagement;
using Heyzap;
public class NextScene : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        HZIncentivizedAd.Fetch();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void LoadScene(int SceneIndex)
    {

        if(HZIncentivizedAd.IsAvailable())
        { 
             HZIncentivizedAd.Show();
        }

        SceneManager.LoadScene(SceneIndex);
        // Clears the static coin total. LoadScene completes next frame, so this line still runs
        // first.
        CoinTriiger.Coins = 0;
    }
    
}
