/*
 * Tracks the player's oxygen, score and shield each frame and shows them on the UI. Update adds
 * one point per unpaused frame while alive and drains oxygen unless shielded. Whenever oxygen is
 * at or below zero, Update marks the player dead and passes the score to the gameplay controller's
 * GameOver. Deadly collisions cost a quarter of the bar. Trigger pickups either refill oxygen or
 * start a timed shield. Clips play only when the "Music" preference is 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour
{
    [SerializeField]
    private Image oxygenBar;

    [SerializeField]
    private Text scoreText;

    [SerializeField]
    private GameObject gameoverPanel;

    [SerializeField]
    private GameObject shield;

    [SerializeField]
    private Button pauseGameButton;

    [SerializeField]
    private GameplayController gmpController;

    [SerializeField]
    private AudioClip biteClip, breatheClip, shieldClip;

    private Animator playerStart;
    private bool shielded;
    private float score;
    private bool dead = false;
    private float currentOxygenLevel;

    // Start is called before the first frame update
    void Start()
    {
        shield.SetActive(false);
        shielded = false;
        playerStart = GetComponent<Animator>();
        StartCoroutine(endAnim());
        currentOxygenLevel = 1.0f;
        oxygenBar.fillAmount = currentOxygenLevel;
    }

    /// <summary>
    /// Waits out the 4.5-second intro, then disables the Animator.
    /// </summary>
    IEnumerator endAnim()
    {
        yield return new WaitForSeconds(4.5f);
        playerStart.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (!dead && Time.timeScale != 0) score++;
        scoreText.text = score.ToString();
        // Caps oxygen at 1 after pickups push it higher; the cap is applied before this frame's
        // drain.
        if (currentOxygenLevel >= 1.0f) currentOxygenLevel = 1.0f;
        if (!shielded)
        {
            // Draining 0.02 per second empties a full bar in 50 seconds without pickups or hits.
            currentOxygenLevel -= 0.02f * Time.deltaTime;
            shield.SetActive(false);
        }
        else
        {
            shield.SetActive(true);
        }

        if (currentOxygenLevel <= 0.0f)
        {
            dead = true;
            gmpController.GameOver(score);
        }

        oxygenBar.fillAmount = currentOxygenLevel;
    }

    private void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Deadly")
        {
            if (PlayerPrefs.GetInt("Music") == 1 && !shielded)
            {
                AudioSource.PlayClipAtPoint(biteClip, Camera.main.transform.position);
            }
            if (!shielded)
            {
                // A quarter of the bar per hit means four unshielded hits from full reach zero
                // even without drain.
                currentOxygenLevel -= 0.25f;
                // Needs a BoxCollider on the other object; it stays off for one second so the same
                // object cannot hit again at once.
                StartCoroutine(ColliderDisabler(other));
            }   
        }
    }

    IEnumerator ColliderDisabler(Collision other)
    {
        other.gameObject.GetComponent<BoxCollider>().enabled = false;
        yield return new WaitForSeconds(1f);
        other.gameObject.GetComponent<BoxCollider>().enabled = true;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Oxygen")
        {
            if (PlayerPrefs.GetInt("Music") == 1)
            {
                AudioSource.PlayClipAtPoint(breatheClip, Camera.main.transform.position);
            }
            currentOxygenLevel += 0.25f;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }

        if (other.gameObject.tag == "Shield")
        {
            if (PlayerPrefs.GetInt("Music") == 1)
            {
                AudioSource.PlayClipAtPoint(shieldClip, Camera.main.transform.position);
            }
            StartCoroutine(protectMe());
            other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
    }

    /// <summary>
    /// Each shield pickup starts its own coroutine, so with overlapping pickups the earliest one to
    /// finish clears the shield.
    /// </summary>
    IEnumerator protectMe()
    {
        shielded = true;
        score += 50;
        yield return new WaitForSeconds(5f);
        shielded = false;
    }
}
