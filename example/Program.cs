// The start: does the host's part that Unity does for the game, on the engine stand-in.
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Register();
        SceneManager.LoadScene("Login");
        Engine.Run(null, float.MaxValue);
    }
}
