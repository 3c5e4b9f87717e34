/*
 * Gives each cube a single launch force when it starts and spins it every frame. A localScale of
 * exactly 0.2 marks a fragment. When a full-size cube collides, it spawns five copies of itself
 * around its position and is destroyed. Each copy that starts above y = -8 shrinks into a fragment
 * that flies along the player's last slice, read from the cubeSpawner on the main camera.
 * Fragments never split again.
 */
using UnityEngine;

public class cubeScript : MonoBehaviour
{
    public float thrust;
    private Vector3 heading;
    private Rigidbody rb;
    private cubeSpawner script;
    public Transform leftMarker;
    public Transform rightMarker;
    
    void Start()
    {
        script = Camera.main.GetComponent<cubeSpawner>();
        rb = GetComponent<Rigidbody>();
        transform.localScale = new Vector3(3f / 4f, 3f / 4f, 3f / 4f);
        heading = Vector3.zero - transform.position;
        // cubeSpawner's outermost spawn points, x = 10 and x = -10, pass these tests and aim at
        // the side markers. The other spawn points aim at the origin; for example, a cube at (4,
        // -8, 0) gets heading (-4, 8, 0).
        if(transform.position.x > 9)
        {
            heading = rightMarker.position - transform.position;
        }
        if (transform.position.x < -9)
        {
            heading = leftMarker.position - transform.position;
        }
        if (transform.position.y > -8)
        {
            transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
            heading = (script.endSlice - script.startSlice).normalized * 2;
            heading.y = Random.Range(0f, 3f);
        }
        if(transform.localScale == new Vector3(0.2f, 0.2f, 0.2f))
        {
            transform.GetComponent<TrailRenderer>().enabled = false;
        }
        rb.AddForce(heading * thrust);
    }

    // Update is called once per frame
    float rotSpeedx = 30f;
    float rotSpeedy = 15f;
    float rotSpeedz = 45f;
    void Update()
    {
        transform.Rotate(Vector3.right, rotSpeedx * Time.deltaTime);
        transform.Rotate(Vector3.up, rotSpeedy * Time.deltaTime);
        transform.Rotate(Vector3.forward, rotSpeedz * Time.deltaTime);
    }

    void OnCollisionEnter(Collision collision)
    {
        if(transform.localScale != new Vector3(0.2f, 0.2f, 0.2f))
        {
            Instantiate(gameObject, new Vector3(transform.position.x + 1, transform.position.y, transform.position.z), Quaternion.identity);
            Instantiate(gameObject, new Vector3(transform.position.x + 1, transform.position.y + 1, transform.position.z), Quaternion.identity);
            Instantiate(gameObject, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), Quaternion.identity);
            Instantiate(gameObject, new Vector3(transform.position.x + 0.25f, transform.position.y + 0.25f, transform.position.z + 0.25f), Quaternion.identity);

            Instantiate(gameObject, transform.position, Quaternion.identity);

            Destroy(gameObject);
        }
        
    }
}
