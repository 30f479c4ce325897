/*
 * Ends a level on first contact: a "Cars" collider shows the win screen and advances saved
 * progress, a "Racing" collider shows the failure screen, and either way the trigger disables
 * itself.
 */
using UnityEngine;

public class WiinerTrigger : MonoBehaviour {

	public GameObject Complete;
	public GameObject Star1;
	public GameObject Star2;
	public GameObject Star3;
    public GameObject Next;
    public GameObject Failed;
    // Use this for initialization
    void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	void OnTriggerEnter(Collider Other)
	{
		if (Other.tag == "Cars")
		{
			Complete.SetActive (true);
			Star1.SetActive (true);
			Star2.SetActive (true);
			Star3.SetActive (true);
            Next.SetActive(true);


            // OpenLevel rises first, then locks grows only if it is at or below the new value;
            // e.g. OpenLevel 2 becomes 3, and locks 3 becomes 4.
            PlayerPrefs.SetInt("OpenLevel", PlayerPrefs.GetInt("OpenLevel") + 1);
            if (PlayerPrefs.GetInt("locks") <= PlayerPrefs.GetInt("OpenLevel"))
            {
                PlayerPrefs.SetInt("locks", PlayerPrefs.GetInt("locks") + 1);
            }
            gameObject.SetActive (false);
		}

        else if (Other.tag == "Racing")
        {
            Failed.SetActive(true);
            gameObject.SetActive(false);
        }
    }
}
