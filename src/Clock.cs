using UnityEngine;
using UnityEngine.UI;
using System;

//updates the text field with the time

public class Clock : MonoBehaviour
{
    public Text Clock_text;


    void Update()
    {
        // Rewritten every frame, so the seconds stay current; "HH" gives a 24-hour clock, e.g.
        // 14:05:09.
        Clock_text.text = DateTime.Now.ToString("HH:mm:ss");
    }
}
