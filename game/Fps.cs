/*
 * Counts frames and, every half second of real time, turns the count into a frames-per-second
 * value shown in a GUIText each frame.
 */
using UnityEngine;

public class Fps : MonoBehaviour {
    private float updateInterval = 0.5F;
    private double lastInterval; 
    private int frames = 0; 
    private float fps; 
    public GUIText guiTextFPS; 

    void Start ( ) {
        Application.targetFrameRate = 60;
    }

    void Update ( ) {
        ++frames;
        float timeNow = Time.realtimeSinceStartup;
        if (timeNow > lastInterval + updateInterval) {
        // For example, 30 frames over 0.5 seconds gives 60.
        fps = (float)(frames / (timeNow - lastInterval));
        frames = 0;
        lastInterval = timeNow;
        }
        guiTextFPS.text = fps.ToString();
    }
}
