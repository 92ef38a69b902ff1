// Stands in for the Unity engine: game objects, their components and the scripts' base classes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public string tag;
        public Transform transform;
        internal bool awake;
        private bool active = true;
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneManager.objects.Add(this);
        }//end constructor

        public bool activeSelf => active;

        public void SetActive(bool value)
        {
            active = value;
        }//end setactive

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }//end addcomponent

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }//end getcomponent

        //calls the method, private or public, on every script of this object; false when none has it
        public bool SendMessage(string method, params object[] args)
        {
            bool found = false;
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
            {
                found |= script.Call(method, args);
            }
            return found;
        }//end sendmessage

        internal void Each(string method)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
            {
                if (active && awake && script.enabled)
                {
                    script.Call(method, Array.Empty<object>());
                }
            }
        }//end each

        public static GameObject Find(string name)
        {
            return SceneManager.objects.Find(g => g.name == name);
        }//end find
    }//end class

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }//end getcomponent
    }//end class

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }//end class

    public class Behaviour : Component
    {
        public bool enabled = true;
    }//end class

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine)
        {
            PlayerLoop.Resume(routine);
        }//end startcoroutine

        internal bool Call(string method, object[] args)
        {
            MethodInfo info = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            info?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
            return info != null;
        }//end call
    }//end class

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }//end constructor
    }//end class

    public class SerializeField : Attribute
    {
    }//end class

    public class HideInInspector : Attribute
    {
    }//end class
}//end namespace
