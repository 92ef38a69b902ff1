using UnityEngine;

public class DeadlyMover : MonoBehaviour
{
    [SerializeField]
    private Rigidbody player;
    private float speed;
    private Vector3 bounds;
    private void Awake()
    {
        bounds = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));//dynamic manner , kameranın ScreenToWorldPointine verilen 3 üncü boyut olan 0, ancak Screen.width ile height bilgisayarın monitörünü otomatik buluyor ve ona göre x ve y değerleri belirliyor
        // Gives an int from -8 to 7, and Update replaces values from -4 to 4.
        speed = Random.Range(-8, 8);
    }//end awake
    void Update()
    {
        if(speed >=-4f && speed <=4)
        {
        if(Random.value <= 0.5f)
        {
            // Gives an int from 5 to 7, or from -8 to -6 in the other branch.
            speed = Random.Range(5, 8);
        }
        else
        {
            speed = Random.Range(-8, -5);
        }
        }

        // x is set absolutely each frame, and a speed of 7 swings about ±4.1 units.
        Vector2 pos = new Vector2(Mathf.Sin(Time.time)*(speed/1.7f), transform.position.y);
        transform.position = pos;

        if(transform.position.x >= bounds.x - 0.5f)
        {
            GetComponent<SpriteRenderer>().flipX = false;
        }//end if
        else if (transform.position.x <= -bounds.x + 0.5f)
        {
            GetComponent<SpriteRenderer>().flipX = true;
        }
    }//update
    private void OnCollisionEnter(Collision other)
    {
        player.AddForce(0, 150, 0);//aşağıya doğru yön bulsun. razet ateş ettiğinde player diğer tarafa zıplıyordu düzelttim.
    }
}
