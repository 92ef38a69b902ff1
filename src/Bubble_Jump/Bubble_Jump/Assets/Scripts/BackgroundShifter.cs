using UnityEngine;

public class BackgroundShifter : MonoBehaviour
{
    private float x;//bg nin y yi değişsin diye
    public static bool paused;

    private void Awake()
    {
        paused = false;
    }//end awake

    // Update is called once per frame
    void Update()
    {
        if(!paused)
        {
            // This step is per frame and ignores timeScale, so only paused stops it. At 60 fps it
            // gives 0.6 units/s.
            x -= 0.01f;//scrolling hızı.

            Vector2 y = new Vector2(0, x);//x ne ise 0 y değişsün
            transform.position = y;//bg y si.

        }//end if
    }//end update
}
