/*
 * Drives the menu and level panels by clicking object paths, then checks which panels exist,
 * whether their buttons take clicks and which page objects are tagged. Dimmed, Shown, Clickable
 * and Pages read that state. Static fields such as select_capdo.level_name and click_level.level
 * are read straight after the clicks that set them. Several tests go from the intro's menu into a
 * level and back, so each step depends on the one before it.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
    static bool Dimmed(string path)
    {
        // Both must hold: alpha exactly 0.5 and a disabled collider. A faded button that still
        // takes clicks does not count as dimmed.
        return Find(path).GetComponent<SpriteRenderer>().color.a == 0.5f && !Find(path).GetComponent<Collider2D>().enabled;
    }

    [Fact]
    public void PlayOpensTheBoardSizesAndASizeOpensTheLevelPages()
    {
        Do("click menu/play", "wait 0.5");
        Assert.True(Shown("kichthuoc") && !Shown("menu"));
        Do("click kichthuoc/nut/6x6_1", "wait 0.5");
        Assert.True(Shown("capdo") && !Shown("kichthuoc"));
        // Picking the 6x6_1 button leaves "6x6" in the static level name.
        Assert.Equal("6x6", select_capdo.level_name);
    }

    [Fact]
    public void LevelPagesTurnOneAtATimeBetweenDimmedEnds()
    {
        Do("click menu/play", "wait 0.5", "click kichthuoc/nut/5x5_1", "wait 0.5");
        // Pages joins the names of all objects tagged capdo, so "1" means page 1 alone is present.
        Assert.Equal("1", Pages("capdo"));
        Assert.True(Dimmed("capdo/previous"));
        Do("click capdo/next");
        Assert.Equal("2", Pages("capdo"));
        Assert.False(Dimmed("capdo/previous"));
        // Eight clicks reach page 10; the ninth lands on the dimmed next button and the page stays
        // at 10.
        for (int i = 0; i < 9; i++) Do("click capdo/next");
        Assert.Equal("10", Pages("capdo"));
        Assert.True(Dimmed("capdo/next"));
        Do("click capdo/previous");
        Assert.Equal("9", Pages("capdo"));
        Do("click capdo/return", "wait 0.5");
        Assert.True(Shown("kichthuoc") && !Shown("capdo"));
        Do("click kichthuoc/nut/5x5_1", "wait 0.5");
        // Leaving and reopening the size starts again at page 1.
        Assert.Equal("1", Pages("capdo"));
    }

    [Fact]
    public void SelectLevelPanelTurnsItsTwoPages()
    {
        Open("5x5", 2);
        Do("click thanhdk/option_level", "wait 0.5", "click option/selectlevel", "wait 0.5");
        Assert.Equal("1", Pages("trang"));
        Assert.True(Dimmed("chon_level/previous"));
        // Cleared first so the assert below shows that turning to page 2 sets it.
        load_level.kt = false;
        Do("click chon_level/next");
        Assert.Equal("2", Pages("trang"));
        Assert.True(Dimmed("chon_level/next") && !Dimmed("chon_level/previous") && load_level.kt);
        Do("click chon_level/previous");
        Assert.Equal("1", Pages("trang"));
    }

    [Fact]
    public void CreditPagesTurnAndReturnGoesBackToTheMenu()
    {
        Do("click menu/credit_title", "wait 0.5");
        // Clickable checks every child of menu, so one disabled button makes it false.
        Assert.True(Shown("credit") && !Clickable("menu"));
        Assert.Equal("1", Pages("credit"));
        Do("click credit/next");
        Assert.Equal("2", Pages("credit"));
        Assert.True(Dimmed("credit/next"));
        Do("click credit/return", "wait 0.5");
        Assert.True(!Shown("credit") && Clickable("menu"));
    }

    [Fact]
    public void LevelButtonLoadsThatLevelOfTheSize()
    {
        Open("5x6", 3);
        Assert.Equal("level5x6", Application.loadedLevelName);
        Assert.Equal(3, click_level.level);
        Assert.Equal("Level 3", Find("text_level").GetComponent<Text>().text);
    }

    [Fact]
    public void HighScoresOpenFromMenuAndLevelAndCloseGivesClicksBack()
    {
        Do("click menu/highscore", "wait 0.5");
        Assert.True(Shown("HighScore") && !Clickable("menu"));
        Assert.True(Dimmed("HighScore/back"));
        Do("click HighScore/next", "click HighScore/next");
        // Collects the shown pages among 1 to 4 and joins them, so "3" means page 3 is shown and
        // no other is.
        Assert.Equal("3", string.Join(",", Array.FindAll(new[] { "1", "2", "3", "4" }, p => Shown("HighScore/bang/" + p))));
        Do("click HighScore/back");
        Assert.True(Shown("HighScore/bang/2") && !Shown("HighScore/bang/3"));
        Do("click HighScore/close", "wait 0.5");
        Assert.True(!Shown("HighScore") && Clickable("menu"));

        // A high_score button beside the intro's level pages, as its intro branch expects.
        GameObject panel = Find("menu/highscore").GetComponent<click_icon>().on;
        Do("click menu/play", "wait 0.5", "click kichthuoc/nut/5x5_1", "wait 0.5");
        GameObject nut = new GameObject("high_score");
        // The button hangs under its own root so that its parent, bar, can be seen hiding while
        // the panel is open.
        nut.transform.parent = new GameObject("bar").transform;
        nut.AddComponent<BoxCollider2D>();
        click_icon icon = nut.AddComponent<click_icon>();
        icon.on = panel;
        icon.seclect = Find("capdo");
        // Held now and read after closing, when its enabled state and width must be back.
        BoxCollider2D next = Find("capdo/next").GetComponent<BoxCollider2D>();
        Do("click bar/high_score", "wait 0.5");
        Assert.True(Shown("HighScore") && !Shown("bar"));
        Do("click HighScore/close", "wait 0.5");
        Assert.True(!Shown("HighScore") && next.enabled && next.size.x > 0);

        Do("click capdo/1/2", "wait 1", "click thanhdk/high_score", "wait 0.5");
        // Inside a level, the top bar's buttons stop taking clicks while the panel is open.
        Assert.True(Shown("HighScore") && !Clickable("thanhdk"));
        // With two pages, each end gives the other button back.
        foreach (string pager in new[] { "next", "back" }) Find("HighScore/" + pager).GetComponent<click_nextback>().count_max = 2;
        Do("click HighScore/next");
        Assert.True(Shown("HighScore/bang/2") && !Dimmed("HighScore/back"));
        Do("click HighScore/back");
        Assert.True(Shown("HighScore/bang/1") && !Dimmed("HighScore/next"));
        Do("click HighScore/close", "wait 0.5");
        Assert.True(!Shown("HighScore") && Clickable("thanhdk"));
    }

    [Fact]
    public void OptionAndSelectPanelsOpenAndClose()
    {
        Do("click menu/option", "wait 0.5");
        // The leading slash makes GameObject.Find match only a root object named option.
        Assert.True(Shown("/option") && !Clickable("menu"));
        Do("click option/close", "wait 0.5");
        Assert.True(!Shown("/option") && Clickable("menu"));

        Do("click menu/play", "wait 0.5", "click kichthuoc/nut/5x5_1", "wait 0.5", "click capdo/option_select_level", "wait 0.5");
        // Opened from the level pages, the panel zeroes next's box width and disables the level
        // buttons' colliders until it closes.
        Assert.True(Shown("/option") && Find("capdo/next").GetComponent<BoxCollider2D>().size.x == 0);
        Assert.False(Find("capdo/1/3").GetComponent<Collider2D>().enabled);
        Do("click option/close", "wait 0.5");
        Assert.True(!Shown("/option") && Find("capdo/next").GetComponent<BoxCollider2D>().size.x > 0);
        Assert.True(Find("capdo/1/3").GetComponent<Collider2D>().enabled);

        Do("click capdo/1/2", "wait 1", "click thanhdk/option_level", "wait 0.5");
        Assert.True(Shown("/option") && !Clickable("thanhdk"));
        Do("click option/close", "wait 0.5");
        Assert.True(!Shown("/option") && Clickable("thanhdk"));
        Do("click thanhdk/option_level", "wait 0.5", "click option/selectlevel", "wait 0.5");
        Assert.True(Shown("chon_level") && !Shown("/option") && !Shown("thanhdk"));
        // Return goes back to the option panel, while select_level closes both panels and gives
        // thanhdk its clicks back.
        Do("click chon_level/Canvas/1/return_selcect_level", "wait 0.5");
        Assert.True(Shown("/option") && !Shown("chon_level"));
        Do("click option/selectlevel", "wait 0.5", "click chon_level/select_level", "wait 0.5");
        Assert.True(!Shown("chon_level") && Clickable("thanhdk"));
    }

    [Fact]
    public void LinksPrintTheirAddresses()
    {
        // Console output is swapped for a StringWriter, and the finally block puts the old writer
        // back even if a click fails the test.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try { Do("click menu/more", "click menu/rategame", "click menu/facebook", "wait 0.5"); }
        finally { Console.SetOut(console); }
        // Splitting on newlines and dropping empty entries leaves one line per click, in click
        // order.
        Assert.Equal(new[] { "https://play.google.com/store/apps/developer?id=ExampleDeveloper&device=UNITY_ANDROID", "https://play.google.com/store/apps/details?id=com.example.ScissorsCutButtons", "https://www.facebook.com/ExampleGameStudio/" },
            output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries));
    }

    [Fact]
    public void LevelButtonsReplaySelectAndMoveOnToTheNextLevel()
    {
        Open("5x5", 3);
        string full = Board();
        // Replay after a cut must bring back the printed board exactly.
        Do("drag miengvai/mangcuc/a_1_1 miengvai/mangcuc/a_5_5", "wait 0.5", "click thanhdk/option_level", "wait 0.5", "click option/replay", "wait 0.5");
        Assert.Equal(full, Board());
        // The two corner diagonals complete level 3, and next_level moves on to Level 4.
        Do("drag miengvai/mangcuc/a_1_1 miengvai/mangcuc/a_5_5", "wait 0.5", "drag miengvai/mangcuc/a_1_5 miengvai/mangcuc/a_5_1", "wait 0.5", "click hoanthanh/next_level", "wait 0.5");
        Assert.Equal("Level 4", Find("text_level").GetComponent<Text>().text);
        Do("click thanhdk/option_level", "wait 0.5", "click option/select", "wait 0.5");
        Assert.Equal("intro", Application.loadedLevelName);

        Do("click menu/play", "wait 0.5", "click kichthuoc/nut/5x5_1", "wait 0.5");
        for (int i = 0; i < 9; i++) Do("click capdo/next");
        // Page 10's button 200 opens the last level. After its five cuts, next_level shows
        // het_level instead of loading another level, and the level stays 200.
        Do("click capdo/10/200", "wait 1");
        foreach (string cut in new[] { "a_1_2 a_1_4", "a_1_1 a_1_5", "a_3_1 a_3_5", "a_5_2 a_5_4", "a_5_1 a_5_5" })
            Do("drag miengvai/mangcuc/" + cut.Replace(" ", " miengvai/mangcuc/"), "wait 0.3");
        Do("click hoanthanh/next_level", "wait 0.5");
        Assert.True(Shown("het_level") && !Shown("hoanthanh") && click_level.level == 200);
        Do("click het_level/SelectLevel", "wait 0.5");
        Assert.True(Shown("chon_level") && !Shown("het_level"));
    }
}
