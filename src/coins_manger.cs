using UnityEngine;
using UnityEngine.UI;

public class coins_manger : MonoBehaviour {
	public Text coins_text;
    public GameObject Objective;
	// Use this for initialization
	void Start () {
		// Polls every 0.01 s by method name, so renaming updating_text stops the refresh.
		InvokeRepeating ("updating_text",0.01F,0.01F);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	

	public void updating_text () {
		coins_text.text= "Catch Coins :" +  CoinTriiger.Coins.ToString ();
	}

    public void ObjectiveOk()
    {
        Objective.SetActive(false);
        Time.timeScale = 1;
    }
}
