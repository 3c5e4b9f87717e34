/*
 * Runs the bubble game. Starting one second in, it calls spawnBubbles every two seconds, while
 * bubbleScript instances raise score and numBubblesMissed on this component. Each frame, Update
 * copies those counters and the elapsed time into four UI texts found by name. Once there are more
 * than nine misses, the game ends: the game-over text is shown and spawning stops.
 */
using UnityEngine;
using UnityEngine.UI;

public class bubbleSpawner : MonoBehaviour
{
    float elapsed;
    public Transform bubble;
    public int score;
    public int numBubblesMissed;
    private Text scoreText;
    private Text missedText;
    private Text timeText;
    private Text gameoverText;
    // Start is called before the first frame update
    void Start()
    {
        numBubblesMissed = 0;
        gameoverText = GameObject.Find("Gameover").GetComponent<Text>();
        scoreText = GameObject.Find("Score1").GetComponent<Text>();
        missedText = GameObject.Find("Missed").GetComponent<Text>();
        timeText = GameObject.Find("Time").GetComponent<Text>();
        gameoverText.enabled = false;
        InvokeRepeating("spawnBubbles", 1f, 2f);
    }

    // Update is called once per frame
    void Update()
    {
        if(numBubblesMissed > 9)
        {
            gameoverText.enabled = true;
            CancelInvoke();
            // The label is fixed at 10 because the else branch that refreshes the texts no longer
            // runs, so the score and time labels freeze at their last values.
            missedText.text = "Missed: 10";
        }
        else
        {
            scoreText.text = "Score: " + score;
            missedText.text = "Missed: " + numBubblesMissed;
            timeText.text = "Time: " + Time.timeSinceLevelLoad;
        }
    }

    void spawnBubbles()
    {
        // Each marker is a random point on one edge of a 26 by 16 box centred on the origin, for
        // example leftMarker at (-13, 3.2, 0).
        Vector3 leftMarker = new Vector3(-13, Random.Range(-8f, 8f), 0);
        Vector3 rightMarker = new Vector3(13, Random.Range(-8f, 8f), 0);
        Vector3 topMarker = new Vector3(Random.Range(-13f, 13f), 8, 0);
        Vector3 bottomMarker = new Vector3(Random.Range(-13f, 13f), -8, 0);

        // Each call spawns four bubbles during the first ten seconds of the level and eight after
        // that, with the second four placed at freshly rolled edge points.
        if(Time.timeSinceLevelLoad < 10)
        {
            Instantiate(bubble, leftMarker, Quaternion.identity);
            Instantiate(bubble, rightMarker, Quaternion.identity);
            Instantiate(bubble, topMarker, Quaternion.identity);
            Instantiate(bubble, bottomMarker, Quaternion.identity);
        } else {
            Instantiate(bubble, leftMarker, Quaternion.identity);
            Instantiate(bubble, rightMarker, Quaternion.identity);
            Instantiate(bubble, topMarker, Quaternion.identity);
            Instantiate(bubble, bottomMarker, Quaternion.identity);

            leftMarker = new Vector3(-13, Random.Range(-8f, 8f), 0);
            rightMarker = new Vector3(13, Random.Range(-8f, 8f), 0);
            topMarker = new Vector3(Random.Range(-13f, 13f), 8, 0);
            bottomMarker = new Vector3(Random.Range(-13f, 13f), -8, 0);

            Instantiate(bubble, leftMarker, Quaternion.identity);
            Instantiate(bubble, rightMarker, Quaternion.identity);
            Instantiate(bubble, topMarker, Quaternion.identity);
            Instantiate(bubble, bottomMarker, Quaternion.identity);
        }
    }
}
