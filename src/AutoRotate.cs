/*
 * Spins this object each frame by Move times speed, independent of frame rate.
 */
using UnityEngine;

public class AutoRotate : MonoBehaviour {
	public float speed;
	public Vector3 Move;

	void Start () {
		
	}

	void Update () {
		transform.Rotate (Move* Time.deltaTime * speed);
	}
}
