using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the average frame rate of each interval on a UI Text.
/// </summary>
public class CSharpFPS : MonoBehaviour
{
    public float updateInterval = 0.5F;

    private float accum = 0.0f; // FPS accumulated over the interval
    private float frames = 0; // Frames drawn over the interval
    private float timeleft; // Left time for current interval
    private Text fps;

    void  Start()
    {
        fps = GetComponent<Text>();
        if (!fps)
        {
            print("FramesPerSecond needs a GUIText component!");
            // Returning here leaves timeleft at 0 and fps null, so the first Update that reaches
            // the display line throws.
            return;
        }
        Application.targetFrameRate = 60;
        timeleft = updateInterval;
    }

    void  Update()
    {
        timeleft -= Time.deltaTime;
        // Adds the instant rate for this frame, e.g. 1 / 0.02 = 50, scaled by timeScale.
        accum += Time.timeScale / Time.deltaTime;
        ++frames;

        // Interval ended - update GUI text and start new interval
        if (timeleft <= 0.0)
        {
            // display two fractional digits (f2 format)
            fps.text = "FPS = " + (accum / frames).ToString("f2");
            timeleft = updateInterval;
            accum = 0.0f;
            frames = 0;
        }
    }
}
