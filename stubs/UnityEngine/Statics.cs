// Stands in for the Unity engine: time, screen, saved settings, the application, the log and the mouse.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float time;
        public static float deltaTime;
    }//end class

    public static class Screen
    {
        public const int width = 1080;
        public const int height = 1920;
    }//end class

    //held in memory for the run
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, float> values = new Dictionary<string, float>();

        public static int GetInt(string key) => (int)GetFloat(key);
        public static float GetFloat(string key) => values.TryGetValue(key, out float value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }//end setint

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }//end setfloat

        public static void DeleteAll()
        {
            values.Clear();
        }//end deleteall
    }//end class

    public static class Application
    {
        public static bool quit;//the host stops once it is set

        public static void Quit()
        {
            Console.WriteLine("[quit]");
            quit = true;
        }//end quit

        public static void LoadLevel(string name)
        {
            SceneManager.pending = name;//loaded at the frame's end
        }//end loadlevel
    }//end class

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }//end log
    }//end class

    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool mouseHeld;//set by the host

        public static bool GetMouseButton(int button)
        {
            return button == 0 && mouseHeld;
        }//end getmousebutton
    }//end class
}//end namespace
