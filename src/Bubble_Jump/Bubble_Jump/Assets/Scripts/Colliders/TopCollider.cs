using UnityEngine;

public class TopCollider : MonoBehaviour
{
    [SerializeField]
    private Rigidbody player;
    private void OnCollisionEnter(Collision other)
    {
        Debug.Log("kemal");
        // x is a float from 0 to 1, and this fires on any collision.
        player.AddForce(new Vector2(Random.value, -100f));//aþaðý sarkýt.

    }//end oncollision
}//end class
