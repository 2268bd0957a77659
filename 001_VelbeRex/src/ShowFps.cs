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
        // The interval is counted down in real time, so readings go on while the game is paused.
        timeleft = updateInterval;
    }

    void Update()
    {
        timeleft -= Time.unscaledDeltaTime;
        // The real frame time, which a time scale of zero (a pause) does not make zero.
        accum += 1 / Time.unscaledDeltaTime;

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
