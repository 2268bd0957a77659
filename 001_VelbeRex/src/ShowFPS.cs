using UnityEngine;
using UnityEngine.UI;

public class ShowFps : MonoBehaviour
{
    // Attach this to a UI Text to make a frames/second indicator.
    //
    // It calculates frames/second over each updateInterval,
    // so the display does not keep changing wildly.
    //
    // We do this not by simply counting frames per interval, but
    // by accumulating FPS for each frame.

    private float updateInterval = 0.5F;

    private float accum = 0.0F; // FPS accumulated over the interval
    private int frames = 0; // Frames drawn over the interval
    private float timeleft; // Left time for current interval
    private Text UIText = null;

    void Start()
    {
        UIText = GetComponent<Text>();

        if (!UIText)
        {
            print("FramesPerSecond needs a GUIText component!");
            enabled = false;
            return;
        }
        // The interval is counted down in scaled time, so at a time scale of 0.5 each reading
        // spans one real second.
        timeleft = updateInterval;
    }

    void Update()
    {
        timeleft -= Time.deltaTime;
        // Time.deltaTime is scaled, so dividing the scale by it recovers the real frame rate. At
        // 60 frames per second and a scale of 0.5, 0.5 / 0.00833 gives 60.
        accum += Time.timeScale / Time.deltaTime;

        ++frames;

        // Interval ended - update GUI text and start new interval
        if (timeleft <= 0.0)
        {
            // The mean of per-frame rates, not the frame count over elapsed time.
            UIText.text = "FPS:" + (accum / frames).ToString("f2");
            timeleft = updateInterval;
            accum = 0.0F;
            frames = 0;
        }
    }
}
