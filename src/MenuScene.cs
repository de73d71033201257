/*
 * Runs a main menu that reads a saved sound flag on start, mirrors it every frame onto a button
 * sprite and the global audio pause, and offers handlers to load the game scene, toggle and save
 * the flag, open a store page, or quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuScene : MonoBehaviour
{
    public bool isSound;
    public GameObject soundButton;
    /// <summary>
    /// Index 0 is shown while sound is on and index 1 while it is off, so at least two sprites are
    /// needed.
    /// </summary>
    public Sprite[] soundButtonIcon;

    // Use this for initialization
    void Start()
    {
        Time.timeScale = 1;
        isSound = PlayerPrefsX.GetBool("sesAcikmi", true);
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

    }

    // Update is called once per frame
    void Update()
    {
        if (isSound)
        {
            soundButton.GetComponent<Image>().sprite = soundButtonIcon[0];
            AudioListener.pause = false;
        }
        else
        {
            soundButton.GetComponent<Image>().sprite = soundButtonIcon[1];
            AudioListener.pause = true;

        }
    }

    public void PlayButton()
    {
        Application.LoadLevel("game");
    }

    public void SoundButton()
    {
        // Flips the stored value (default true) and saves it; Update shows the new icon and pause
        // state on the next frame.
        isSound = PlayerPrefsX.GetBool("sesAcikmi", true);
        isSound = !isSound;
        PlayerPrefsX.SetBool("sesAcikmi", isSound);
    }

    public void VoteButton()
    {
        Application.OpenURL("market://details?id=com.example.game");
    }

    public void ExitButton()
    {
        Application.Quit();
    }

}
