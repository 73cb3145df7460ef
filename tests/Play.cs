// Runs the scripts through the scenes that the example host builds, as a player would. The scripts
// keep static state across scenes, so the tests run one at a time.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
    protected readonly string folder = Directory.CreateTempSubdirectory().FullName;

    protected Play()
    {
        Application.persistentDataPath = folder;
        Host.Start();
    }

    public void Dispose() { Directory.Delete(folder, true); }

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands) Assert.DoesNotContain("no active object", Host.Run(command));
    }

    // From the menu: play, the board size, then the level button on the first page.
    protected static void Open(string size, int level)
    {
        Do("click menu/play", "wait 0.5", "click kichthuoc/nut/" + size + "_1", "wait 0.5", "click capdo/1/" + level, "wait 1");
    }

    protected static GameObject Find(string path) { return GameObject.Find(path); }

    protected static bool Shown(string path) { return Find(path) != null; }

    // Whether every child of the object takes clicks.
    protected static bool Clickable(string path)
    {
        return Find(path).transform.Cast<Transform>().All(t => t.GetComponent<Collider2D>().enabled && (!(t.GetComponent<Collider2D>() is BoxCollider2D b) || b.size.x > 0));
    }

    protected static string Pages(string tag)
    {
        return string.Join(",", GameObject.FindGameObjectsWithTag(tag).Select(g => g.name));
    }

    // The board as the host prints it, a row a line.
    protected static string Board()
    {
        return string.Join("\n", Host.Screen().Split('\n').Where(l => l.Length > 0 && (char.IsDigit(l[0]) || l[0] == '.')));
    }
}
