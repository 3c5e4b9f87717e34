/*
 * When a bubble appears it gets a single push toward the world origin. After ten seconds it is
 * removed and counted as a miss, and a click on it adds a point. Both counts are kept on the
 * bubbleSpawner attached to the main camera.
 */
using UnityEngine;

public class bubbleScript : MonoBehaviour
{
    public float thrust;
    private float elapsed;
    private Rigidbody rb;
    private Vector3 heading;
    private bubbleSpawner script;
    private Camera cam;
    // Start is called before the first frame update
    void Start()
    {
        cam = Camera.main;
        script = cam.GetComponent<bubbleSpawner>();
        rb = GetComponent<Rigidbody>();
        // The heading is not normalized, so a bubble that starts farther from the origin gets a
        // larger push.
        heading = Vector3.zero - transform.position;
        rb.AddForce(heading * thrust);
        elapsed = 0;
    }

    private void Update()
    {
        elapsed += Time.deltaTime;
        if(elapsed >= 10)
        {
            Destroy(gameObject);
            script.numBubblesMissed += 1;
        }

    }

    private void OnMouseDown()
    {
        RaycastHit hit;

        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if(Physics.Raycast(ray, out hit))
        {
            Destroy(hit.collider.gameObject);
        }

        script.score += 1;
    }
}
