// The start: a console program that does the engine's part for the game. It starts in "songselect"
// and reads standard input a line at a time: each word is a key to hold for that step (a KeyCode
// name) or the name of an active button to click. Each step runs a fifth of a second of frames and
// prints what the scene's scripts show. It ends with its input or when the game quits.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

bool quit = false;
Application.quitting += () => quit = true;
SceneManager.sceneLoaded += scenes.Build;
SceneManager.LoadScene("songselect");
List<KeyCode> held = new List<KeyCode>();
string line;
while (!quit && (line = Console.ReadLine()) != null)
{
    List<KeyCode> keys = new List<KeyCode>();
    foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
    {
        if (Enum.TryParse(word, true, out KeyCode key))
        {
            keys.Add(key);
        }
        else
        {
            UnityEngine.Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.gameObject.name == word)?.onClick.Invoke();
        }
    }
    // a key held on the line before stays down
    foreach (KeyCode key in held.Except(keys)) Input.Release(key);
    foreach (KeyCode key in keys.Except(held)) Input.Press(key);
    held = keys;
    for (int i = 0; i < 10 && !quit; i++)
    {
        Engine.Frame();
    }
    Console.WriteLine(scenes.status());
}
