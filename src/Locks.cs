using UnityEngine;

public class Locks : MonoBehaviour
{
    public GameObject[] locks;
    // Start is called before the first frame update
    void Start()
    {
        // Inclusive bound: a stored "locks" of 2 hides locks 0, 1 and 2.
        for (int i = 0; i <= PlayerPrefs.GetInt("locks") && i < locks.Length; i++)
        {
            locks[i].SetActive(false);
        }
    }
}
