using UnityEngine;
using UnityEngine.UI;


//Turns the volume of the main AudioSource down by intervals of 0.05

public class VolDown : MonoBehaviour
{
    public Button voldown;

    public AudioSource src;

    void Start()
    {
        Button newButton = voldown.GetComponent<Button>();
        newButton.onClick.AddListener(TaskOnClick);
    }

    void TaskOnClick()
    {
        // Each click lowers volume by 0.05; AudioSource keeps volume between 0 and 1.
        src.volume -= 0.05f;
    }
}
