using UnityEngine;

public class FramesPerSecond : MonoBehaviour
{
    public float updateInterval = 0.5f;
    public GUISkin guiStyle;

    private float accum = 0; // FPS accumulated over the interval
    private int frames = 0; // Frames drawn over the interval
    private float timeleft; // Left time for current interval
    public string fps;

    void Start()
    {
        timeleft = updateInterval;

    }

    void Update()
    {
        timeleft -= Time.deltaTime;
        // Each frame adds its rate scaled by game speed, e.g. 60 at 1/60 s with timeScale 1; the
        // label shows the mean over the interval.
        accum += Time.timeScale / Time.deltaTime;
        ++frames;

        // Interval ended - update GUI text and start new interval
        if (timeleft <= 0.0)
        {
            // display two fractional digits (f2 format)
            fps = "" + (accum / frames).ToString("f2");
            timeleft = updateInterval;
            accum = 0;
            frames = 0;
        }
    }

    void OnGUI()
    {
        GUI.skin = guiStyle;
        // Pinned 70 pixels left of the right screen edge.
        GUI.Label(new Rect(Screen.width - 52 - 18, 35, 60, 30), fps);
    }
}
