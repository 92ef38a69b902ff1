using UnityEngine;

public class BackgroundShifterLayer6 : MonoBehaviour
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
            // gives 4.8 units/s.
            x -= 0.08f;//scrolling hızı.

            Vector2 y = new Vector2(0, x);//x ne ise 0 y değişsün
            transform.position = y;//bg y si.

        }//end if
    }//end update
}//end bgshifter class
