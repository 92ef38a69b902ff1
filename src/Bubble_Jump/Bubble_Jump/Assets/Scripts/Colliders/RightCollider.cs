using UnityEngine;

public class RightCollider : MonoBehaviour
{
    [SerializeField]
    private Rigidbody player;
    private void OnCollisionEnter(Collision other)
    {
        Debug.Log("kemal");
        // Fires on any collision, whatever object hits.
        player.AddForce(new Vector2(-100f, 0));//sola kay.

    }//end oncollision
}//end class
