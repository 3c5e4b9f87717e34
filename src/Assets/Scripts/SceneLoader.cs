/*
 * Loads the scene named by its argument and logs the click.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SceneLoader : MonoBehaviour
{
    public void LoadScene(string level)
    {
        SceneManager.LoadScene(level);
        Debug.Log("Clicked");
    }
}
