using UnityEngine;
using UnityEngine.UI;

//This is an experimental script which smoothly moves a game object toward the mouse position.

public class MouseFollow : MonoBehaviour
{
    public float speed = 8;
    public float distanceFromCamera = 10;


    void Awake()
    {

    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        Vector3 mousePos = Input.mousePosition;
        // ScreenToWorldPoint reads z as depth from the camera, so it must be set before the
        // conversion.
        mousePos.z = distanceFromCamera; // select distance = 10 units from the camera
        Vector3 target = Camera.main.ScreenToWorldPoint(mousePos);

        // Frame-rate independent smoothing: each frame closes 1 - e^(-speed*dt) of the gap, e.g.
        // speed 8 at 60 fps closes about 12.5%.
        Vector3 pos = Vector3.Lerp(transform.position, target, 1 - Mathf.Exp(-speed * Time.deltaTime));

        transform.position = pos;
    }

    void LateUpdate()
    {

    }
}
