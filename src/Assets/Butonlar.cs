/*
 * Button handlers that load scenes by build index (playBtn 1, about 2, mainScene 0) or, in
 * oyunukapa, quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Butonlar : MonoBehaviour
{

    public void playBtn () {
        SceneManager.LoadScene(1);
    }

    public void oyunukapa () {
        Application.Quit();
    }
    public void about()
    {
        SceneManager.LoadScene(2);
    }

    public void mainScene()
    {
        SceneManager.LoadScene(0);
    }


}
