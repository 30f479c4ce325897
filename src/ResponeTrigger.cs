using UnityEngine;

public class ResponeTrigger : MonoBehaviour
{
    public GameObject Responebtn;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Only colliders tagged Respone show the button, and nothing here hides it again.
    /// </summary>
    private void OnTriggerEnter(Collider Other)
    {
        if (Other.tag == "Respone")
        {
            Debug.Log("Respone");
            Responebtn.SetActive(true);
        }
    }
}
