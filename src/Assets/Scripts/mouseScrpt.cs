using UnityEngine;

public class mouseScrpt : MonoBehaviour
{
    private int waitTime;
    private Collider col;
    // Start is called before the first frame update
    void Start()
    {
        col = GetComponent<Collider>();
        col.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // Tracks the cursor 10 units along the camera ray.
        transform.position = ray.GetPoint(10);

        if (Input.GetMouseButtonDown(0))
        {
            // Collider and trail are enabled only while the left button is held, so it touches
            // objects only during a swipe.
            col.enabled = true;
            transform.GetComponent<TrailRenderer>().enabled = true;
        }
        if (Input.GetMouseButtonUp(0))
        {
            col.enabled = false;
            transform.GetComponent<TrailRenderer>().enabled = false;
        }
    }
}
