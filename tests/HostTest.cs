using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

//each test starts the host afresh at the main menu and drives it with the host's own commands
public abstract class HostTest
{
    /// <summary>
    /// wakes the enemies, then four bites of about a quarter of the oxygen each empty it, and one
    /// frame lets the game over show
    /// </summary>
    protected static readonly string[] FourBites = { "touch Collector Activator1", "touch Player Deadly1", "touch Player Deadly2",
        "touch Player Deadly3", "touch Player Deadly4", "frames 1" };

    protected HostTest()
    {
        // prefs and the quit flag are shared by all tests, so each test clears them and no
        // highscore or music setting carries over
        PlayerPrefs.DeleteAll();
        Application.quit = false;
        Host.Start();
    }//end constructor

    //runs the commands and gives what they printed
    protected static string Run(params string[] commands)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        // output is captured for the caller, and finally puts the console back even when a command
        // throws
        Console.SetOut(output);
        try
        {
            foreach (string command in commands)
            {
                Host.Run(command);
            }
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }//end run

    protected static string Play(params string[] commands)
    {
        // one frame after StartGame lets Gameplay load before the caller's commands run
        Run("press StartGame", "frames 1");
        return Run(commands);
    }//end play

    protected static GameObject Find(string name) => GameObject.Find(name);
    protected static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
    protected static Vector3 Position(string name) => GameObject.Find(name).transform.position;
}//end class
