using UnityEngine;
using UnityEngine.UI;

//Turns the volume of the main AudioSource up by intervals of 0.05
public class VolUp : MonoBehaviour
{
    public Button volup;
    public AudioSource src;

    void Start()
    {
        Button newButton = volup.GetComponent<Button>();
        newButton.onClick.AddListener(TaskOnClick);
    }

    void TaskOnClick()
    {
        // Each click raises volume by 0.05; AudioSource keeps volume at or below 1.
        src.volume += 0.05f;
    }
}
