using UnityEngine;
using UnityEngine.UI;
using System;



//updates the text field with the Date

public class Date : MonoBehaviour
{
    public Text date_text;

    void Update()
    {
        // "MMM" is the current culture's short month name, so the label reads like "Mar 07, 2024".
        date_text.text = DateTime.Now.ToString("MMM dd, yyyy");
    }
}
