/*
 * Toggles the assigned AudioSource between paused and playing when the button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;


//Pauses and resumes the main AudioSource

public class PlayPause : MonoBehaviour
{
    public AudioSource src;

    public Button playButton;

    void Start()
    {
        Button newButton = playButton.GetComponent<Button>();
        newButton.onClick.AddListener(TaskOnClick);
    }

    /// <summary>
    /// A source that is not playing is unpaused, otherwise it is paused.
    /// </summary>
    void TaskOnClick()
    {
        if (src.isPlaying != true)
        {
            src.UnPause();
        }
        else
        {
            src.Pause();
        }
    }

}
