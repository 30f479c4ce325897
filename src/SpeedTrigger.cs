/*
 * Slows the three assigned cars on their splines when a collider tagged "Racing" enters this
 * trigger.
 */
using UnityEngine;
using FluffyUnderware.Curvy.Controllers;

public class SpeedTrigger : MonoBehaviour
{
	public GameObject RedCar;
	public GameObject BlueCar;
    public GameObject OrangeCar;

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
		if (Other.tag == "Racing")
		{
			// Every car gets the same fixed speed of 20, so entering again changes nothing.
			RedCar.GetComponent<SplineController>().Speed = 20F;
			BlueCar.GetComponent<SplineController>().Speed = 20F;
			OrangeCar.GetComponent<SplineController>().Speed = 20F;

			Debug.Log ("SpeedLow");
		}
	}
}
