/*
 * Shows this bike's checkpoint count in a tagged UI text without network calls. OnEnable schedules
 * the first text lookup half a second later. After that, Update copies CheckpointCounter into
 * ThisPlayerScore each frame and writes it out.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class RacePos2 : MonoBehaviour
{
    public int ThisPlayerScore;

    public BikeControl BikeControlScript;

    public Text PlayerRankText;

    float timeSinceLastScoreUpdate = 0.0f;
    float timeBetweenScoreUpdates = 1.0f;

    void OnEnable()
    {
        BikeControlScript = gameObject.GetComponent<BikeControl>();
        Invoke("DelayFnd", 0.5f);
    }

    void DelayFnd()
    {
        if (NetworkServer.active)
        {
            PlayerRankText = GameObject.FindGameObjectWithTag("M1").GetComponent<Text>();
           
            Debug.Log("Calling......");
        }
        else
        {
            PlayerRankText = GameObject.FindGameObjectWithTag("C1").GetComponent<Text>();
        }
    }

    void Update()
    {
   

        ThisPlayerScore = BikeControlScript.CheckpointCounter;

        // The text is looked up again each frame before writing, choosing M1 while the server is
        // active and C1 otherwise.
        DelayFnd();
        PlayerRankText.text = ThisPlayerScore.ToString();
    }
}
