// The host: does Unity's part for the game. It hands SceneManager the two scenes in build order,
// loads scene 0, and runs a frame after each command the player types on standard input.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main()
    {
        SceneManager.scenesInBuildSettings.Add(Scenes.MainMenuScene);
        SceneManager.scenesInBuildSettings.Add(Scenes.GameplayScene);
        SceneManager.LoadScene(0);
        PlayerLoop.RunFrame();
        string line;
        while (!PlayerLoop.quit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            Scenes.Command(line);
            PlayerLoop.RunFrame();
        }
    }
}
