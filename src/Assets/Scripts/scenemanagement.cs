/*
 * Each method replaces the current scene with one named scene through SceneManager.LoadScene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class scenemanagement : MonoBehaviour
{
    public void opencrash() { 
        // The scene name must be listed in the build settings, or loading fails.
        SceneManager.LoadScene("SampleScene");
    }

    public void openroulette() {
        SceneManager.LoadScene("roulette");
    }

    public void openmenu() {
        SceneManager.LoadScene("mainmenu");
    }
}
