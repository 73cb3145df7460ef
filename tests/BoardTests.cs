/*
 * Plays board levels through the Play helpers and checks what the board shows. Tiles are reached
 * by path under the board's tile root. Marked reads a tile's first child, Dots counts an arrow's
 * active children, and Drag does a drag followed by a short wait. Tests either step the pointer
 * frame by frame through Loop or send host commands. They compare the host's board printout before
 * and after to see which cells were cleared.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BoardTests : Play
{
    static string Tile(string name) { return "miengvai/mangcuc/" + name; }

    static bool Marked(string name) { return Find(Tile(name)).transform.GetChild(0).gameObject.activeSelf; }

    static int Dots(GameObject arrow) { return arrow.transform.Cast<Transform>().Count(t => t.gameObject.activeSelf); }

    /// <summary>
    /// The 0.3 second wait lets the frames after the drag run before the caller checks anything.
    /// </summary>
    static void Drag(string from, string to) { Do("drag " + Tile(from) + " " + Tile(to), "wait 0.3"); }

    [Fact]
    public void StartPickShowsEachArrowUpToTheLastButtonOfItsRun()
    {
        Open("7x7", 2);
        Do("click " + Tile("a_4_4"));
        Assert.True(Marked("a_4_4"));
        // Right, up, left, down; then right-down, right-up, left-up, left-down.
        Assert.Equal(new[] { 1, 2, 3, 0 }, click_cuc.list_chidan_hangcot.Select(Dots));
        Assert.Equal(new[] { 1, 2, 3, 0 }, click_cuc.list_chidan_cheo.Select(Dots));
    }

    [Fact]
    public void DragLightsTheRunOnlyOntoTheSameKindOnAGuide()
    {
        Open("7x7", 2);
        string full = Board();
        Loop.Point(Find(Tile("a_4_4")));
        Loop.Press();
        Loop.Frame();
        Loop.Point(Find(Tile("a_4_1")));
        Loop.Frame();
        Assert.True(Marked("a_4_1") && !Marked("a_4_2") && !Marked("a_4_3"));
        Loop.Point(Find(Tile("a_4_6")));
        Loop.Frame();
        Assert.False(Marked("a_4_1"));
        Loop.Release();
        Do("wait 0.5");
        Assert.Null(click_cuc.cuc_start);
        // a_4_5 to a_2_4 is two rows up and one column left, which is neither a row, a column nor
        // a diagonal, so the drag cuts nothing.
        Drag("a_4_5", "a_2_4");
        Do("wait 0.5");
        Assert.True(click_cuc.cuc_start == null && !Marked("a_2_4"));
        Assert.Equal(full, Board());
    }

    [Fact]
    public void CutsInEightDirectionsClearTheirRunsAndTheLastCompletesTheLevel()
    {
        // Score is static and outlives earlier tests, so it is reset here to get 100 after one cut
        // and 800 after all eight.
        collider_keo.score = 0;
        Open("7x7", 1);
        // Each printed row loses its spaces, so left[r][c] is row r+1, column c+1; the loop below
        // rejoins the rows with spaces to match the printout.
        char[][] left = Board().Split('\n').Select(r => r.Replace(" ", "").ToCharArray()).ToArray();
        Do("click " + Tile("a_1_1"), "click " + Tile("a_1_3"));
        foreach (string cell in new[] { "a_1_1", "a_1_2", "a_1_3" })
        {
            Assert.Null(Find(Tile(cell)).GetComponent<SpriteRenderer>().sprite);
            Assert.Equal("chi", Find("miengvai/chi_cat/" + cell).GetComponent<SpriteRenderer>().sprite.name);
            Assert.Null(Find("miengvai/nen_bong/" + cell).GetComponent<SpriteRenderer>().sprite);
        }
        Assert.NotNull(Find("miengvai/nen_bong/a_1_6").GetComponent<SpriteRenderer>().sprite);
        Do("wait 3.5");
        load_cuc[] pieces = Loop.Roots().Select(g => g.GetComponent<load_cuc>()).Where(p => p != null).ToArray();
        Assert.Equal(3, pieces.Length);
        Assert.All(pieces, p => Assert.True(p.kt));
        Assert.Equal("100", Find("score").GetComponent<Text>().text);
        left[0][0] = left[0][2] = '.';

        // Left, down, up, right-down, left-up, left-down, right-up: each clears its pair alone.
        string[] cuts = { "a_1_7 a_1_6", "a_2_1 a_3_1", "a_3_7 a_2_7", "a_3_3 a_4_4", "a_6_2 a_5_1", "a_5_7 a_6_6", "a_7_3 a_6_4" };
        foreach (string cut in cuts)
        {
            string[] ends = cut.Split(' ');
            Drag(ends[0], ends[1]);
            // Reads row and column from fixed characters: "a_3_7" gives left[2][6]. This holds
            // only for one-digit rows and columns.
            foreach (string end in ends) left[end[2] - '1'][end[4] - '1'] = '.';
            Assert.Equal(string.Join("\n", left.Select(r => string.Join(" ", r))), Board());
        }
        Assert.True(Shown("hoanthanh") && Times.kt_time);
        string clock = Find("time").GetComponent<Text>().text;
        // The clock text must not change over four seconds once the level is complete.
        Do("wait 4");
        Assert.Equal(clock, Find("time").GetComponent<Text>().text);
        // Eight cuts at 100 each: the first cut by clicks plus the seven drags.
        Assert.Equal("800", Find("score").GetComponent<Text>().text);
    }

    [Fact]
    public void OtherKindEndsAWalkAndRepickOrEmptyCellCancels()
    {
        Open("5x5", 2);
        string full = Board();
        Do("click " + Tile("a_1_1"), "click " + Tile("a_1_5"), "wait 0.5");
        Assert.Equal(full, Board().Replace("*", ""));
        Assert.Equal("a_1_5", click_cuc.cuc_start.name);
        Do("click " + Tile("a_1_5"), "wait 0.5");
        Assert.Null(click_cuc.cuc_start);
        Do("click " + Tile("a_3_1"), "click " + Tile("a_2_1"), "wait 0.5");
        Assert.True(click_cuc.cuc_start == null && !Marked("a_3_1"));
        Assert.Equal(full, Board());
    }

    [Fact]
    public void HowToPlayPointsTheHandAtEachStepAndEndsAtTheIntro()
    {
        Do("click menu/help", "wait 0.5");
        Assert.Equal("How to play ", Find("text_level").GetComponent<Text>().text);
        for (int step = 0; step < mang_ovuong.huongdan.Length; step++)
        {
            string name = mang_ovuong.huongdan[step];
            Assert.Equal(Find(Tile(name)).transform.position, GameObject.FindGameObjectWithTag("tay").transform.position);
            // Even steps wait 0.1 and odd steps 3.2, so step 0 waits 0.1 and step 1 waits 3.2
            // before the hand is checked on the next tile.
            Do("click " + Tile(name), "wait " + (step % 2 == 0 ? "0.1" : "3.2"));
        }
        Assert.Null(GameObject.FindGameObjectWithTag("tay"));
        Assert.Equal("help_complete", Find("hoanthanh/complete").GetComponent<SpriteRenderer>().sprite.name);
        Do("click hoanthanh/next_level", "wait 0.5");
        Assert.Equal("intro", Application.loadedLevelName);
        // Exactly one root named nhacnen must exist after returning to the intro.
        Assert.Single(Loop.Roots(), g => g.name == "nhacnen");
    }

    [Fact]
    public void HowToPlaySelectLevelPanelLoadsThatLevelOf5x5()
    {
        // As at a fresh start, where no board size has been picked yet.
        select_capdo.level_name = null;
        Do("click menu/help", "wait 1", "click thanhdk/option_level", "wait 0.5", "click option/selectlevel", "wait 0.5");
        Do("click chon_level/Canvas/1/3", "wait 1");
        // With no size picked, button 3 on the first page still loads the 5x5 scene.
        Assert.Equal("level5x5", Application.loadedLevelName);
        Assert.Equal("Level 3", Find("text_level").GetComponent<Text>().text);
    }
}
