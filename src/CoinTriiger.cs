using UnityEngine;

public class CoinTriiger : MonoBehaviour
{
	public static int Coins;

	/// <summary>
	/// Only the player's car, tagged Cars, catches a coin; the coin hides so it counts once.
	/// </summary>
	private void OnTriggerEnter(Collider Other)
	{
		if (Other.tag == "Cars")
		{
			Coins++;
			gameObject.SetActive(false);
		}
	}
}
