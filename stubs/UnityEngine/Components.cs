// Stands in for the Unity engine: camera, physics, sprites, animator and audio (a device: it prints what it plays).
using System;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main => SceneManager.objects.Find(g => g.GetComponent<Camera>() != null)?.GetComponent<Camera>();

        //orthographic: pixel (0, 0) is the view's bottom-left, (width, height) its top-right
        public Vector3 ScreenToWorldPoint(Vector3 point)
        {
            float halfWidth = orthographicSize * Screen.width / Screen.height;
            return new Vector3(transform.position.x + (point.x / Screen.width * 2 - 1) * halfWidth,
                transform.position.y + (point.y / Screen.height * 2 - 1) * orthographicSize, point.z);
        }//end screentoworldpoint
    }//end class

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public void AddForce(Vector3 force)
        {
            velocity += force * Time.deltaTime;//mass 1
        }//end addforce

        public void AddForce(float x, float y, float z)
        {
            AddForce(new Vector3(x, y, z));
        }//end addforce
    }//end class

    public class Collider : Behaviour
    {
        public bool isTrigger;
    }//end class

    public class BoxCollider : Collider
    {
    }//end class

    public class Collision
    {
        public GameObject gameObject;
    }//end class

    public class Sprite
    {
        public string name;
        public Bounds bounds;
    }//end class

    public class Bounds
    {
        public Vector3 size;
    }//end class

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public bool flipX;
    }//end class

    public class Animator : Behaviour
    {
    }//end class

    public class AudioClip
    {
        public string name;
    }//end class

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("[music] play " + clip.name);
        }//end play

        public void Stop()
        {
            isPlaying = false;
            Console.WriteLine("[music] stop " + clip.name);
        }//end stop

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            Console.WriteLine("[sound] " + clip.name);
        }//end playclipatpoint
    }//end class
}//end namespace
