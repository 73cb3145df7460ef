// The example host: the part that Unity's player would play and no more. It registers the scenes,
// starts at "intro", takes a player's clicks as commands and prints the screen as text after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    public static void Start()
    {
        Loop.Reset();
        Scenes.Register();
        Application.LoadLevel("intro");
        // The scene is built at the end of the first frame and starts in the second.
        Loop.Frame();
        Loop.Frame();
    }

    // click PATH: press and release on that object; drag PATH PATH: press on the first, move onto
    // the second, release there; wait SECONDS: run frames.
    public static string Run(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return "";
        if (w[0] == "wait" && w.Length == 2 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            Loop.Run(seconds);
            return Screen();
        }
        if (w[0] != "click" && w[0] != "drag" || w.Length != (w[0] == "click" ? 2 : 3)) return "unknown command: " + line + "\n";
        List<GameObject> targets = new List<GameObject>();
        for (int i = 1; i < w.Length; i++)
        {
            GameObject g = GameObject.Find(w[i]);
            if (g == null) return "no active object at " + w[i] + "\n";
            targets.Add(g);
        }
        Loop.Point(targets[0]);
        Loop.Press();
        Loop.Frame();
        if (targets.Count == 2)
        {
            Loop.Point(targets[1]);
            Loop.Frame();
        }
        Loop.Release();
        Loop.Frame();
        return Screen();
    }

    // The loaded scene, the active root objects, each active Text, and on a level scene the board:
    // each tile its sprite's name or '.', with '*' after it where its marker is shown.
    public static string Screen()
    {
        List<string> lines = new List<string> { "scene: " + Application.loadedLevelName };
        List<string> names = new List<string>();
        foreach (GameObject g in Loop.Roots())
        {
            names.Add(g.name);
            Texts(g.transform, lines);
        }
        lines.Insert(1, "objects: " + string.Join(", ", names));
        GameObject board = GameObject.Find("miengvai/mangcuc");
        for (int r = 1; board != null && board.transform.Find("a_" + r + "_1") != null; r++)
        {
            List<string> row = new List<string>();
            Transform tile;
            for (int c = 1; (tile = board.transform.Find("a_" + r + "_" + c)) != null; c++)
            {
                Sprite s = tile.GetComponent<SpriteRenderer>().sprite;
                row.Add((s == null ? "." : s.name) + (tile.GetChild(0).gameObject.activeSelf ? "*" : ""));
            }
            lines.Add(string.Join(" ", row));
        }
        return string.Join("\n", lines) + "\n\n";
    }

    static void Texts(Transform t, List<string> lines)
    {
        if (!t.gameObject.activeSelf) return;
        if (t.GetComponent<Text>() != null) lines.Add("text " + t.name + ": " + t.GetComponent<Text>().text);
        foreach (Transform child in t) Texts(child, lines);
    }
}
