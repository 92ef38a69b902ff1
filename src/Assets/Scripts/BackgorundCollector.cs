using UnityEngine;

/// <summary>
/// Moves whatever enters its trigger according to tag, and only the first matching tag branch runs.
/// </summary>
public class BackgorundCollector : MonoBehaviour
{
    private Vector3 bounds;//colliderý bounds dan randomlamak için.
    [SerializeField]
    private GameObject deadly1, deadly2, deadly3, deadly4, deadly5, deadly6;//enemies
    [SerializeField]
    private GameObject oksijen1, oksijen2, oksijen3;
    /// <summary>
    /// tempY*2 is (0, 48, 1), the base used for enemy spawns.
    /// </summary>
    private Vector3 tempY = new Vector3(0,24,0.5f);//istediğim yükseklikte

    // Start is called before the first frame update
    void Start()
    {
        // This is the top-right corner of the view at Start. -bounds.x is used as the left edge,
        // which holds only while the camera is centered on x = 0.
        bounds = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));//screenwidth , height yı world pointe çevirdik.
    }//stat

    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "BG")
        {
            other.transform.position = tempY;//sol taraftaki clienderden çıktıktan sonra sağ taraftan girsin

        }//end if
        else if(other.gameObject.tag == "Deadly")//elimdeki colliderda deadlyse
        {
            if(Random.value < 0.5)
            {
                // The result is (bounds.x, 58, 1).
                other.transform.position = (tempY*2) - new Vector3(-bounds.x , -10f, 0);//360 derece dönmesin diye ve soldan yürüsün diye.
                //tempY ye 2 yükseklik verdik ve boundsu ekrandan çıkardığımız için - new vector3 de bizi soldan çıkarttık.y de 10 y de yukarıda olualara
                //bu alsa soldan çıkan enemyler 10 y de yukarıda gökyüzünde çıkarlar ancak bizi aşağıdan gelsin diye bu -10 a sahip
            }
            else
            {
                // The result is (-bounds.x, 58, 1).
                other.transform.position = (tempY * 2) - new Vector3(bounds.x , -10f, 0);//sağdan çıksın
            }
        }//end if
        else if(other.gameObject.tag == "Oxygen")
        {
            other.GetComponent<SpriteRenderer>().enabled = true;
            // The int x offset runs from -3 to 1, so x lands between -1 and 3.
            other.transform.position = tempY - new Vector3(Random.Range(-3,2), Random.Range(-3,-5), 0);//oscillazyon
        }//end else if
        else if(other.gameObject.tag == "Particle")//particle collider a girerse
        {
            if(Random.value <= 0.5f)
            {
                // Lands at (3, 24, 0.5).
                other.transform.position = tempY - new Vector3(-3, 0, 0);//soldan gelsin
            }//end if
            else
            {
                // Lands at (-3, 24, 0.5).
                other.transform.position = tempY - new Vector3(3, 0, 0);//sağdan gelsin
            }//end else
        }//end else if
        else if(other.gameObject.tag == "Shield")
        {
            // Only re-enables the sprite and leaves the position as it is.
            other.GetComponent<SpriteRenderer>().enabled = true;//başta false, shield iadeli gelsin.
        }//end else if
        else if(other.gameObject.tag == "activator1")//activator1 colliderine girerse.
        {
            deadly1.SetActive(true);//deadly1 gözüksün
            deadly1.transform.position = (tempY * 2) - new Vector3(-bounds.x, -10f, 0);
            //360 derece dönmesin diye ve soldan yürüsün diye.
            //tempY ye 2 yükseklik verdik ve boundsu ekrandan çıkardığımız için - new vector3 de bizi soldan çıkarttık.y de 10 y de yukarıda olualara
            //bu alsa soldan çıkan enemyler 10 y de yukarıda gökyüzünde çıkarlar ancak bizi aşağıdan gelsin diye bu -10 a sahip
            deadly2.SetActive(true);
            // Each enemy sits 4 higher than the one before, at y 58, 62, 66 and 70.
            deadly2.transform.position = (tempY * 2) - new Vector3(-bounds.x, -14f, 0);
            deadly3.SetActive(true);
            deadly3.transform.position = (tempY * 2) - new Vector3(-bounds.x, -18f, 0);
            deadly4.SetActive(true);
            deadly4.transform.position = (tempY * 2) - new Vector3(-bounds.x, -22f, 0);
            oksijen1.SetActive(true);
            oksijen1.transform.position = tempY - new Vector3(Random.Range(-3, 2), Random.Range(-3, -5), 0);//oscillazyon
        }//end else if
        else if(other.gameObject.tag == "activator2")
        {
            deadly5.SetActive(true);
            deadly5.transform.position = (tempY * 2) - new Vector3(-bounds.x, -10f, 0);
            //360 derece dönmesin diye ve soldan yürüsün diye.
            //tempY ye 2 yükseklik verdik ve boundsu ekrandan çıkardığımız için - new vector3 de bizi soldan çıkarttık.y de 10 y de yukarıda olualara
            //bu alsa soldan çıkan enemyler 10 y de yukarıda gökyüzünde çıkarlar ancak bizi aşağıdan gelsin diye bu -10 a sahip
            deadly6.SetActive(true);
            // Lands at y 54, below deadly5 at 58.
            deadly6.transform.position = (tempY * 2) - new Vector3(-bounds.x, -6f, 0);//enemyler vs eşit yükseklik olmasın diye farklı yüksekliklere sahip.
            oksijen2.SetActive(true);
            oksijen2.transform.position = tempY - new Vector3(Random.Range(-3, 2), Random.Range(-3, -5), 0);//oscillazyon
            oksijen3.SetActive(true);
            oksijen3.transform.position = tempY - new Vector3(Random.Range(-3, 2), Random.Range(-3, -5), 0);//oscillazyon
        }//end else if
    }//enf ontriggerenter
}//end class
