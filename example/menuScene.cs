using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the character menu: builds its scene, runs frames and replays taps.
/// Arguments: first key=value PlayerPrefs saved before launch, then taps: a number from 0 to 1 taps
/// at that fraction of the screen's width on the carousel's row, and "play" taps the play prompt.
/// </summary>
public static class menuScene
{
    public static void Main(string[] args)
    {
        foreach (string line in Run(args))
        {
            Console.WriteLine(line);
        }
    }

    /// <summary>
    /// Launches the menu and replays the taps, returning its state after the launch and each tap.
    /// </summary>
    public static List<string> Run(params string[] args)
    {
        PlayerLoop.scene.Clear();
        PlayerPrefs.DeleteAll();
        int n = 0;
        for (; n < args.Length && args[n].Contains('='); n++)
        {
            string[] pair = args[n].Split('=', 2);
            if (int.TryParse(pair[1], out int value))
            {
                PlayerPrefs.SetInt(pair[0], value);
            }
            else
            {
                PlayerPrefs.SetString(pair[0], pair[1]);
            }
        }
        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        tapToPlay play = camera.AddComponent<tapToPlay>();
        play.coinsText = new GameObject("coins").AddComponent<Text>();
        choseChracter menu = new GameObject("menu").AddComponent<choseChracter>();
        play.menu = menu;
        menu.tapTopPlay = new GameObject("tapToPlay");
        menu.unlockCharacter = new GameObject("unlockCharacter");
        menu.startPos = new Vector3[0];
        menu.newPos = new Vector3[0];
        menu.characterJelly = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            menu.characterJelly[i] = Prefab("jelly" + i);
        }
        menu.lockedCharacter = Prefab("questionMark");
        UnityEngine.Object.Instantiate(menu.characterJelly[0], new Vector3(0f, 0f, 5.7f), Quaternion.Euler(0f, 180f, 0f)).name = "jelly0";
        PlayerLoop.Frame(false);
        List<string> lines = new List<string> { State(menu) };
        for (; n < args.Length; n++)
        {
            EventSystem.current.pointerOver = args[n] == "play" ? menu.tapTopPlay : null;
            float x = args[n] == "play" ? 0.5f : float.Parse(args[n], CultureInfo.InvariantCulture);
            float y = args[n] == "play" ? 0.1f : 0.5f;
            Input.mousePosition = new Vector3(x * Camera.main.pixelWidth, y * Camera.main.pixelHeight, 0f);
            PlayerLoop.Frame(true);
            while (menu.moveActive)
            {
                PlayerLoop.Frame(false);
            }
            PlayerLoop.Frame(false);
            lines.Add(State(menu));
        }
        return lines;
    }

    /// <summary>
    /// A character prefab tagged "jellyCube" with a collider, kept out of the scene.
    /// </summary>
    private static GameObject Prefab(string name)
    {
        GameObject prefab = new GameObject(name) { tag = "jellyCube" };
        prefab.AddComponent<Collider>();
        PlayerLoop.scene.Remove(prefab);
        return prefab;
    }

    private static string State(choseChracter menu)
    {
        IEnumerable<string> items = GameObject.FindGameObjectsWithTag("jellyCube").OrderBy(o => o.transform.position.x).Select(o => o.name + " " + o.transform.position.x.ToString(CultureInfo.InvariantCulture));
        string prompt = menu.tapTopPlay.activeSelf ? "play" : menu.unlockCharacter.activeSelf ? "unlock" : "none";
        return string.Join(", ", items) + " | coins " + Camera.main.GetComponent<tapToPlay>().coinsText.text + " | prompt " + prompt + " | menu " + (menu.enabled ? "open" : "closed")
            + " | character " + PlayerPrefs.GetInt("character") + ", totalCoins " + PlayerPrefs.GetInt("totalCoins") + ", selectedCharacter " + PlayerPrefs.GetInt("selectedCharacter") + ", chosenCharacter " + PlayerPrefs.GetString("chosenCharacter");
    }
}
