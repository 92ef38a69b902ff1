using UnityEngine;

public class BottomCollider : MonoBehaviour
{
    [SerializeField]
    private Rigidbody player;
    private void OnCollisionEnter(Collision other)
    {
        Debug.Log("kemal");
        // Any collision fires this, and x is an int from -2 to 1.
        player.AddForce(new Vector2(Random.Range(-2,2), 500f));//yukarý çýk.

    }//end oncollision
}//end class
