/*
 * Spawns a cube every 0.7 seconds, starting one second in, at one of six fixed points along y =
 * -8. It also records the player's slice as the points where a left-button press and its release
 * land on zplane. cubeScript reads startSlice and endSlice to aim its fragments.
 */
using UnityEngine;

public class cubeSpawner : MonoBehaviour
{
    public Transform cube;
    public Transform cube1;
    public Transform cube2;
    public Vector3 startSlice;
    public Vector3 endSlice;
    public GameObject zplane;
    private Vector3 spawnPoint;
    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("spawnCube", 1f, 0.7f);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == zplane)
            {
                startSlice = hit.point;
                // z is zeroed so that the slice direction computed from the two points has no
                // depth component.
                startSlice.z = 0;

            }
            
        }

        if (Input.GetMouseButtonUp(0))
        {
            RaycastHit hit;

            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == zplane)
            {
                endSlice = hit.point;
                endSlice.z = 0;
            }
        }
    }

    void spawnCube()
    {
        // The int overload of Random.Range excludes its maximum, so num runs from 1 to 6 and
        // cubeNum from 0 to 9. That gives cube a 5-in-10 chance, cube1 a 4-in-10 chance and cube2
        // a 1-in-10 chance.
        int num = Random.Range(1, 7);
        int cubeNum = Random.Range(0, 10);
        
        if(num == 1)
        {
            spawnPoint = new Vector3(-10, -8, 0);
        }
        if (num == 2)
        {
            spawnPoint = new Vector3(-6, -8, 0);
        }
        if (num == 3)
        {
            spawnPoint = new Vector3(-4, -8, 0);
        }
        if (num == 4)
        {
            spawnPoint = new Vector3(0, -8, 0);
        }
        if (num == 5)
        {
            spawnPoint = new Vector3(4, -8, 0);
        }
        if (num == 6)
        {
            spawnPoint = new Vector3(10, -8, 0);
        }

        if (cubeNum < 5)
        {
            Instantiate(cube, spawnPoint, Quaternion.identity);
        }
        if(cubeNum > 4 && cubeNum < 9)
        {
            Instantiate(cube1, spawnPoint, Quaternion.identity);
        }
        if(cubeNum == 9)
        {
            Instantiate(cube2, spawnPoint, Quaternion.identity);
        }

    }
}
