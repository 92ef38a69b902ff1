using UnityEngine;

public class BGScaler : MonoBehaviour
{
    private void Start()
    {
        SpriteRenderer bgSprite = GetComponent<SpriteRenderer>();
        Vector3 tempScale = transform.localScale;
        float bgwidth = bgSprite.sprite.bounds.size.x;
        float worldHeight = Camera.main.orthographicSize * 2;
        // For orthographic size 5 on a 1080x1920 screen, height is 10 and width is 5.625.
        float worldWidth = worldHeight / Screen.height * Screen.width;
        //kameranýn en boy oranýna ulaþtýk.
        tempScale.x = worldWidth / bgwidth;//bg scale x += w/h ; scaleý kameranýn en boyoranýna göre hazýrladýk.
        transform.localScale = tempScale;
    }
}
