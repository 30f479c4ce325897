using FluffyUnderware.Curvy.Controllers;
using UnityEngine;

public class IncreaseSpeedTrigger : MonoBehaviour
{
    public GameObject RedCar;
    public GameObject BlueCar;
    public GameObject OrangeCar;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Only colliders tagged Racing fire this. It sets all three cars to a fixed speed of 26, so
    /// repeated entries change nothing.
    /// </summary>
    private void OnTriggerEnter(Collider Other)
    {
        if (Other.tag == "Racing")
        {
            RedCar.GetComponent<SplineController>().Speed = 26;
            BlueCar.GetComponent<SplineController>().Speed = 26;
            OrangeCar.GetComponent<SplineController>().Speed = 26;
            Debug.Log("SpeedUp");
        }
    }
}
