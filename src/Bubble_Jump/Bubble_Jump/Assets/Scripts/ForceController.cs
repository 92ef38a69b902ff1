using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class ForceController : MonoBehaviour
{
    [SerializeField]
    private GameObject player;
    [SerializeField]
    private GameObject clickedWave;
    [SerializeField]
    private Rigidbody playerRigidbody;
    [SerializeField]
    private AudioClip inGameClick;
    bool canClick;
    private Vector2 force;

    // Start is called before the first frame update
    void Start()
    {
        canClick = false;
        // Input is ignored for the first 3 seconds.
        StartCoroutine(waitforAnim());
    }//end start
    IEnumerator waitforAnim()
    {
        yield return new WaitForSeconds(3f);
        canClick = true;
    }
    // FixedUpdate is called at a fixed time
    void FixedUpdate()
    {
        // Clicks over UI are skipped so that buttons do not also push the player.
        if(!EventSystem.current.IsPointerOverGameObject())
        {
            // A held button counts, so holding pushes again after each 0.3 second cooldown.
            if(Input.GetMouseButton(0))
        {
            IsTouched();
        }//end if
        }
    }//end FixedUpdate

    void IsTouched()
    {
        if(canClick)
        {
            if(PlayerPrefs.GetInt("Music") == 1)
            {
                AudioSource.PlayClipAtPoint(inGameClick, Camera.main.transform.position);
            }
            Vector2 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);//mousenin world pointtini aldýk.
            Vector2 playerpos = player.transform.position;//player pointini aldýk
            clickedWave.transform.position = pos;//iþaret anýmasyonunda pos ine gitmesi için
            clickedWave.SetActive(true);//iþaret ani. aktif
            Vector2 dir;//yön

            dir.x = pos.x - playerpos.x;//direction player onDrag da yazdýðým ile ayný mantýk
            dir.y = pos.y - playerpos.y;
            //player yan yöne gitsin diye if lara aldýk forceda dikkatli ol.
            if (dir.x <= 1 || dir.y <= 1)
            {
                // The force points away from the click. A click offset of (2, 0.5) gives (-2,
                // -0.5), which times 325 is (-650, -162.5).
                force = -dir;
            }//end if
            else
                force = -dir + new Vector2(1, 1);//player direction a full saldýrsýn diye.

            // Clicks 4 or more units away push nothing, but the wave still shows and the cooldown
            // still runs.
            if (Mathf.Sqrt(dir.x * dir.x + dir.y * dir.y) >= 4f)
            {
                force = Vector2.zero;
            }//wait a lot but distance is too big.

            playerRigidbody.AddForce(force * 325);//used 325 after many attempt to find perfect value.

            StartCoroutine(WaitForAnotherTouch());
        }//end if
    }//end istouched

    IEnumerator WaitForAnotherTouch()
    {
        canClick = false;
        yield return new WaitForSeconds(0.3f);//bir click atýp jump metodu ile osilate etmememiz gerekli for healthy clicking
        clickedWave.SetActive(false);
        canClick = true;
    }//end wait for another touch
}//end class
