using UnityEngine;

public class LeftCollider : MonoBehaviour
{
    [SerializeField]
    private Rigidbody player;
    private void OnCollisionEnter(Collision other)
    {
        Debug.Log("kemal");
        // Fires on any collision, whatever object hits.
        player.AddForce(new Vector2(100f, 0));//saða kay.

    }//end oncollision
}//end class
