/*
 * Lets the player paint on a plane with the left mouse button. A ray from the main camera through
 * the cursor finds the clicked object: a hit on the plane drops a copy of the current color's
 * paint prefab at that point, and a hit on one of the four brush objects changes the current
 * color. Holding the right button removes whatever the ray hits on each frame, except the plane
 * and the brushes, so placed paint can be erased. The current color is a string that only these
 * checks read.
 */
using UnityEngine;

public class Painter : MonoBehaviour
{
    public Transform redPaint;
    public Transform bluePaint;
    public Transform yellowPaint;
    public Transform greenPaint;
    public GameObject redBrush;
    public GameObject blueBrush;
    public GameObject yellowBrush;
    public GameObject greenBrush;
    public GameObject plane;
    string brushColor;
    // Start is called before the first frame update
    void Start()
    {
        // Painting is red until a brush is clicked.
        brushColor = "red";
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;

            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider.gameObject == plane)
                {
                    if (brushColor == "red")
                    {
                        // Only x and z come from the hit point. y is fixed at 0.34, so every blob
                        // sits at the same height wherever the ray struck.
                        Instantiate(redPaint, new Vector3(hit.point.x, 0.34f, hit.point.z), Quaternion.identity);
                    }
                    if (brushColor == "blue")
                    {
                        Instantiate(bluePaint, new Vector3(hit.point.x, 0.34f, hit.point.z), Quaternion.identity);
                    }
                    if (brushColor == "yellow")
                    {
                        Instantiate(yellowPaint, new Vector3(hit.point.x, 0.34f, hit.point.z), Quaternion.identity);
                    }
                    if (brushColor == "green")
                    {
                        Instantiate(greenPaint, new Vector3(hit.point.x, 0.34f, hit.point.z), Quaternion.identity);
                    }
                }
                if (hit.collider.gameObject == redBrush)
                {
                    brushColor = "red";
                    Debug.Log(1);
                }
                if (hit.collider.gameObject == blueBrush)
                {
                    brushColor = "blue";
                    Debug.Log(2);
                }
                if (hit.collider.gameObject == yellowBrush)
                {
                    brushColor = "yellow";
                    Debug.Log(3);
                }
                if (hit.collider.gameObject == greenBrush)
                {
                    brushColor = "green";
                    Debug.Log(4);
                }
            }
        }
        // GetMouseButton is true on every frame the button is held, so dragging erases everything
        // the cursor passes over.
        if (Input.GetMouseButton(1))
        {
            RaycastHit hit;

            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                if(hit.collider.gameObject != plane && hit.collider.gameObject != redBrush && hit.collider.gameObject != blueBrush && hit.collider.gameObject != yellowBrush && hit.collider.gameObject != greenBrush)
                {
                    Destroy(hit.collider.gameObject);
                    Debug.Log(hit.point.y);
                }
            }
        }
    }
}
