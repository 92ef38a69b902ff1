// Stands in for the Unity engine: the frame loop, coroutines and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        private static readonly List<(IEnumerator routine, float at)> waiting = new List<(IEnumerator, float)>();

        //one frame of 1/60 s: Awake and Start, FixedUpdate and physics while time runs, Update, coroutines, then a scene asked for
        public static void Frame()
        {
            Time.deltaTime = Time.timeScale / 60f;
            Time.time += Time.deltaTime;
            List<GameObject> waking = SceneManager.objects.FindAll(g => g.activeSelf && !g.awake);
            foreach (GameObject g in waking)
            {
                g.awake = true;
                g.SendMessage("Awake");
            }
            foreach (GameObject g in waking)
            {
                g.SendMessage("Start");
            }
            if (Time.timeScale > 0)
            {
                Each("FixedUpdate");
                foreach (GameObject g in SceneManager.objects)
                {
                    Rigidbody body = g.GetComponent<Rigidbody>();
                    if (g.activeSelf && body != null)
                    {
                        g.transform.position += body.velocity * Time.deltaTime;
                    }
                }
            }//end if
            Each("Update");
            List<(IEnumerator routine, float at)> due = waiting.FindAll(w => Time.time >= w.at);
            waiting.RemoveAll(w => Time.time >= w.at);
            foreach ((IEnumerator routine, float at) w in due)
            {
                Resume(w.routine);
            }
            if (SceneManager.pending != null)
            {
                SceneManager.LoadScene(SceneManager.pending);
            }
        }//end frame

        private static void Each(string method)
        {
            foreach (GameObject g in SceneManager.objects.ToArray())
            {
                g.Each(method);
            }
        }//end each

        //runs a coroutine on to its next yield, and has it wait for what it yields
        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                float wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
                waiting.Add((routine, Time.time + wait));
            }
        }//end resume

        internal static void StopCoroutines()
        {
            waiting.Clear();
        }//end stopcoroutines
    }//end class
}//end namespace

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static Action<string> build;//the host builds a scene's objects
        public static string current;
        internal static string pending;

        //replaces every object with the named scene's
        public static void LoadScene(string name)
        {
            objects.Clear();
            PlayerLoop.StopCoroutines();
            pending = null;
            current = name;
            build(name);
            Console.WriteLine("[scene] " + name);
        }//end loadscene
    }//end class
}//end namespace
