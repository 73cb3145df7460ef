/*
 * Checks the save file under the test's data folder and the in-level clock. The first test reads
 * the file the host wrote at start, rewrites it and restarts the host to see each list loaded. The
 * second sets the clock's static time and reads the text it shows.
 */
using System.IO;
using System.Linq;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SaveAndClockTests : Play
{
    static readonly string[] names = { "scene_5x5", "scene_5x6", "scene_6x6", "scene_7x7", "high_scores_scene_5x5", "high_scores_scene_5x6", "high_scores_scene_6x6", "high_scores_scene_7x7" };

    [Fact]
    public void SaveFileIsWrittenEmptyAndItsListsReadBack()
    {
        string file = Path.Combine(folder, "save_info.xml");
        XmlDocument saved = new XmlDocument();
        saved.Load(file);
        Assert.Equal(names.Select(n => n + "="), saved.DocumentElement.ChildNodes.Cast<XmlElement>().Select(e => e.Name + "=" + e.InnerText));

        // Element i holds "i,xi", so scene_6x6 gets "2,x2" and must load as "2", "x2".
        File.WriteAllText(file, "<info>" + string.Concat(names.Select((n, i) => "<" + n + ">" + i + ",x" + i + "</" + n + ">")) + "</info>");
        Host.Start();
        string[][] arrays = { write_load.scene_5x5, write_load.scene_5x6, write_load.scene_6x6, write_load.scene_7x7, write_load.high_scores_scene_5x5, write_load.high_scores_scene_5x6, write_load.high_scores_scene_6x6, write_load.high_scores_scene_7x7 };
        for (int i = 0; i < arrays.Length; i++) Assert.Equal(new[] { "" + i, "x" + i }, arrays[i].Take(2));
    }

    [Fact]
    public void ClockShowsMinutesAndSecondsAndStandsStillWhileStopped()
    {
        Open("5x5", 2);
        Times.timess = 125.5f;
        Do("wait 0.6");
        // 125.5 plus 0.6 seconds is 126.1, shown as 2 minutes and 6 seconds.
        Assert.Equal("02:06'", Find("time").GetComponent<Text>().text);
        Times.kt_time = true;
        Do("wait 2");
        Assert.Equal("02:06'", Find("time").GetComponent<Text>().text);
    }
}
