using UnityEngine;

public class CameraScript : MonoBehaviour
{
    [HideInInspector]
    public bool moveCamera;
    private float speed = 0;
    private float acceleration = 0.2f;
    private float maxSpeed = 3.2f;

    // Start is called before the first frame update
    void Start()
    {
        moveCamera = true;
    }

    // Update is called once per frame
    void Update()
    {
        if(moveCamera)
        {
            MoveCamera();
        }
    }

    void MoveCamera()
    {
        //kamera CANDAN hız kazanarak yürüyor.MOVECAMERA

        Vector3 pos = transform.position;
        //kameranýn pozisyonunu aldýk.
        float y1 = pos.y;
        float y2 = pos.y - speed* Time.deltaTime;
        //düþme hýzý gidiþatý ayan beyan ortada.
        pos.y = Mathf.Clamp(pos.y, y1,y2 );//pos un y sini y1 ve y2 nin gidiþatýna göre clample yani. y1 , y2 den küçükse pos un yi y1 e eþitle , y2 den büyükse pos un yi y2 eþitle diyor.

        transform.position = pos;//kamera pozisyonunu atadýk.

        // Speed starts at 0, gains 0.2 per second, and reaches maxSpeed 3.2 after 16 seconds.
        speed += acceleration*Time.deltaTime;//hýz deðiþkenini accel* deltatime eþitledik ve speedi arttýrýyoruz.

        if(speed >maxSpeed)//Eðer Hýz maxSpeedi geçerse verdiðimiz speed i set et diyoruz.
            speed = maxSpeed;
    }
}//end class
