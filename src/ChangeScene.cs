/*
 * Button handlers for a menu: stepping between scenes by build index, opening store pages, and an
 * exit flow that asks for confirmation before quitting.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChangeScene : MonoBehaviour {
    public GameObject ConfirmMSG;
    void Start() {
    }

    void Update() {

    }

    //button method
    public void LoadScene(int SceneIndex)
    {
        PlayerPrefs.SetInt("currentlevel", SceneIndex);//save level
        // SceneIndex is only saved under "currentlevel"; the scene loaded is always the next one
        // in build order.
        SceneManager.LoadScene(Application.loadedLevel + 1);//load next Scene
    }

    public void Morebtn()
    {
        Application.OpenURL("market://search?q=pub:" + Application.companyName);

    }
    public void Ratebtn()
    {
        Application.OpenURL("market://details?id=" + Application.identifier);

    }
    public void Exitbtn()
    {
        // Exit only shows ConfirmMSG; YesExit then quits, and NotExit hides it again.
        ConfirmMSG.SetActive(true);
    }
    public void NotExit()
    {
        ConfirmMSG.SetActive(false);
    }
    public void YesExit()
    {
        Application.Quit();
    }
    public void Backbtn()
    {
        SceneManager.LoadScene(Application.loadedLevel - 1);
    }
}
