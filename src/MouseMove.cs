using UnityEngine;
using UnityEngine.UI;

//Creates an experimental effect where a GameObject moves in the opposite direction of the mouse position,
//mirrored around its starting position.

public class MouseMove : MonoBehaviour
{
    Vector3 centered;
    public float distanceFromCamera = 10;

    void Awake()
    {
        // Captured once in Awake; moving the object later does not shift the mirror centre.
        centered = transform.position;
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        Vector3 mousePos = Input.mousePosition;
        mousePos.z = distanceFromCamera; // select distance = 10 units from the camera
        Vector3 target = Camera.main.ScreenToWorldPoint(mousePos);
        
        // Starting from the current position keeps z unchanged; only x and y are mirrored.
        Vector3 pos = transform.position;

        // Reflects the pointer through the start point: start x 2 and pointer x 5 put the object
        // at -1.
        pos.x = centered.x - (target.x-centered.x);
        pos.y = centered.y - (target.y - centered.y);

        
        transform.position = pos;

    }

    void LateUpdate()
    {

    }
}
