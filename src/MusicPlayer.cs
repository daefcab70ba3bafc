/*
 * Plays the clips as a looping playlist. Start wires the three buttons and plays the first clip;
 * Playmaker and Backtracker move the shared indices next and last around the list, and Update
 * plays the next clip once the source stops while autoplay is on.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/*
* This script takes in MusicClip AudioClips and forms them into a playlist that can be traversed with the next and
* previous buttons or set to autoplay forward. 
*/
public class MusicPlayer : MonoBehaviour
{
    public AudioSource musicSource;

    public List<AudioClip> MusicClips = new List<AudioClip>();

    public bool autoplay = true;

    public int length;

    public Button skip;
    public Button back;
    public Button playpause;

    public int last;
    public int next;

    // Use this for initialization
    void Start()
    {
        // Starting last at the final index lets the first Playmaker wrap it to 0, so last tracks
        // the playing clip.
        last = MusicClips.Count - 1;
        next = 0;
        print(next);
        Button skipButton = skip.GetComponent<Button>();
        skipButton.onClick.AddListener(Skipper);

        Button backButton = back.GetComponent<Button>();
        backButton.onClick.AddListener(Backer);

        Button playpauseButton = playpause.GetComponent<Button>();
        playpauseButton.onClick.AddListener(Playthrough);

        length = MusicClips.Count;

        print("Process Initialized");
        Playmaker();
    }

    // Update is called once per frame
    void Update()
    {
        print(autoplay);
        if (autoplay == true)
        {
            if (musicSource.isPlaying != true)
            {


                Playmaker();

            }
        }
    }
    /// <summary>
    /// Plays MusicClips[next], then advances both indices with wraparound: with 3 clips, playing
    /// index 2 leaves last at 2 and next at 0. The list must not be empty.
    /// </summary>
    void Playmaker()
    {

        print(next);
        musicSource.clip = MusicClips[next];
        print("clip is set");
        print(musicSource.clip);

        musicSource.Play();
        print("playing");
        if (last == (length-1))
        {
            last = 0;
        }
        else
        {
            last++;
        }
        if ((next+1) == (length))
        {
            next = 0;
        }
        else
        {
            next++;
        }
    }

    /// <summary>
    /// Steps both indices back with wraparound and plays MusicClips[last]; with 3 clips playing
    /// index 0, last becomes 2 and next becomes 0.
    /// </summary>
    void Backtracker()
    {
        if ((next - 1) < 0)
        {
            next = (length - 1);
        }
        else
        {
            next--;
        }
        if ((last - 1) < 0)
        {
            last = (length-1);
        }
        else
        {
            last--;
        }
        musicSource.clip = MusicClips[last];
        print("clip is set");

        musicSource.Play();
        print("playing");
    }
    void Skipper()
    {
        musicSource.Stop();
        Playmaker();
    }
    void Backer()
    {
        musicSource.Stop();
        
        Backtracker();
    }
    /// <summary>
    /// With autoplay off, Update leaves the source silent after a clip ends.
    /// </summary>
    void Playthrough()
    {
        if (autoplay == false)
        {
            autoplay = true;
        }
        else
        {
            autoplay = false;
        }
    }
}
