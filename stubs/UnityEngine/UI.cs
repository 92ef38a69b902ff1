// Stands in for the Unity engine: the UI components and the event system.
using UnityEngine;

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public Image image => GetComponent<Image>();
    }//end class

    public class Image : Component
    {
        public Sprite sprite;
        public float fillAmount = 1;
    }//end class

    public class Text : Component
    {
        public string text = "";
    }//end class
}//end namespace

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static readonly EventSystem current = new EventSystem();
        public bool pointerOverUI;//set by the host

        public bool IsPointerOverGameObject()
        {
            return pointerOverUI;
        }//end ispointerovergameobject
    }//end class
}//end namespace
