/*
 * Tests the menu scene through Play: each test starts from Play.Fresh with the saved values it
 * names, reaches the menu with Play.Menu, presses buttons or calls MainMenu directly, and checks
 * panel visibility, texts, sprites, PlayerPrefs values and the stubs' printed output. Ad readiness
 * is set directly through StartAppWrapper, where loadAd readies one ad and showing one spends it.
 * Garage reads garagePanel children in the order Scenes.Menu creates them.
 */
using System.Collections.Generic;
using System.Linq;
using StartApp;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    static GameObject Garage(int child)
    {
        return MainMenu.Instance.StoreUpgradePanel.transform.GetChild(child).gameObject;
    }

    [Fact]
    public void MenuStartShowsTheSavedGame()
    {
        // levels 16 and star16 2 expect level 16, page 1 child 1, unlocked with two earned stars,
        // and level 17 locked with its stars hidden.
        Play.Fresh(("coins", 250), ("lives", 3), ("bikes", 2), ("music", 1), ("levels", 16), ("nextt", 100), ("star16", 2));
        MainMenu menu = Play.Menu();
        Assert.Equal("250", menu.coinsText.text);
        Assert.Equal("3 Lives", menu.LivesText.text);
        Assert.Equal(new[] { false, false, true }, menu.Bikes.Select(b => b.activeSelf));
        Assert.True(Garage(0).transform.GetChild(2).gameObject.activeSelf);
        // music 1 means off: the musicOff sprite and a paused listener.
        Assert.Equal("musicOff", menu.musicButton.image.sprite.name);
        Assert.True(AudioListener.pause);
        Transform page1 = menu.LevelChildSelctionPanel[1].transform;
        Assert.True(page1.GetChild(1).GetComponent<Button>().interactable);
        Assert.Equal(new[] { "starEarned", "starEarned", "starEmpty" }, Enumerable.Range(0, 3).Select(s => page1.GetChild(1).GetChild(s).GetComponent<Image>().sprite.name));
        Assert.False(page1.GetChild(2).GetComponent<Button>().interactable);
        Assert.False(page1.GetChild(2).GetChild(0).gameObject.activeSelf);
        Assert.Contains(menu.hintsText.text, menu.temp);
        Assert.Contains("banner at the top", Play.output.ToString());
        // nextt 100 opens level selection on this launch, and a second Play.Menu expects it
        // closed.
        Assert.True(menu.LevelSelctionPanel.activeSelf);
        Assert.False(Play.Menu().LevelSelctionPanel.activeSelf);
    }

    [Fact]
    public void LevelButtonLoadsTheGameSceneAfterTheLoadingWait()
    {
        Play.Fresh(("lives", 3));
        MainMenu menu = Play.Menu();
        Play.Press("career");
        Assert.True(menu.LevelSelctionPanel.activeSelf);
        // From page 0, Lback is expected to step to 1, then 2, then wrap to 0.
        foreach (int page in new[] { 1, 2, 0 })
        {
            Play.Press("Lback");
            Assert.Equal(Enumerable.Range(0, 3).Select(i => i == page), menu.LevelChildSelctionPanel.Select(p => p.activeSelf));
        }
        // One ready ad, which LevelSelection is expected to show.
        StartAppWrapper.loadAd();
        menu.LevelSelection(5);
        Assert.Equal(5, PlayerPrefs.GetInt("mainmenus"));
        Assert.True(menu.LoadingPanel.activeSelf);
        Assert.Contains("shows an ad", Play.output.ToString());
        // Lives are a bonus for the chosen bike plus the saved lives; these tests expect 2 for
        // bike 0, 4 for bike 1 and 8 for bike 2.
        Assert.Equal(2 + 3, MainMenu.Currentlives);
        Play.Seconds(2);
        Assert.NotNull(Object.FindObjectOfType<activatesh>());
    }

    [Fact]
    public void GarageBuysBrowsesAndSelectsBikes()
    {
        // 6000 coins buy bike 1 at 5000, leaving 1000, too few for bike 2.
        Play.Fresh(("coins", 6000), ("lives", 1));
        MainMenu menu = Play.Menu();
        Play.Press("garage");
        Assert.True(menu.garagePanel.activeSelf);
        Play.Press("nextB");
        Assert.Equal(new[] { false, true, false }, menu.Bikes.Select(b => b.activeSelf));
        Assert.True(Garage(0).transform.GetChild(1).gameObject.activeSelf);
        Assert.False(Garage(3).GetComponent<Button>().interactable);
        Assert.True(Garage(4).activeSelf);
        Assert.Equal("5000", Garage(4).transform.GetChild(0).GetComponent<Text>().text);
        Play.Press("purchase");
        Assert.Equal(1000, PlayerPrefs.GetInt("coins"));
        Assert.True(Garage(3).GetComponent<Button>().interactable);
        Assert.False(Garage(4).activeSelf);

        Play.Press("nextB");
        Play.Press("purchase");
        // The refused buy shows NotEnoughCoins for under a second and keeps the coins.
        Assert.True(Garage(5).activeSelf);
        Assert.Equal(1000, PlayerPrefs.GetInt("coins"));
        Play.Seconds(1);
        Assert.False(Garage(5).activeSelf);

        // Browsing wraps: nextB from bike 2 gives 0, prevB from 0 gives 2.
        Play.Press("nextB");
        Assert.True(menu.Bikes[0].activeSelf);
        Play.Press("prevB");
        Assert.True(menu.Bikes[2].activeSelf);
        Play.Press("prevB");
        // Selecting saves bike 1 under both bikes and boxers and returns to NewGamePanel.
        Play.Press("select");
        Assert.Equal(1, PlayerPrefs.GetInt("bikes"));
        Assert.Equal(1, PlayerPrefs.GetInt("boxers"));
        Assert.Equal(4 + 1, MainMenu.Currentlives);
        Assert.True(menu.NewGamePanel.activeSelf);
        Assert.False(menu.garagePanel.activeSelf);
    }

    [Fact]
    public void SettingsSwitchMusicAndControls()
    {
        Play.Fresh();
        MainMenu menu = Play.Menu();
        Play.Press("setting");
        Assert.True(menu.settingPanel.activeSelf);
        // music saves 1 when off and 0 when on; control saves the strings true and false.
        Play.Press("music");
        Assert.True(AudioListener.pause);
        Assert.Equal(1, PlayerPrefs.GetInt("music"));
        Assert.Equal("musicOff", menu.musicButton.image.sprite.name);
        Play.Press("music");
        Assert.False(AudioListener.pause);
        Assert.Equal(0, PlayerPrefs.GetInt("music"));
        Play.Press("control");
        Assert.Equal("true", PlayerPrefs.GetString("control"));
        Play.Press("control");
        Assert.Equal("false", PlayerPrefs.GetString("control"));
    }

    [Fact]
    public void BackStepsBackFromEachPanel()
    {
        Play.Fresh();
        MainMenu menu = Play.Menu();
        // Escape on the main menu swaps NewGamePanel for QuitPanel; on the garage it closes the
        // panel.
        Play.Escape();
        Assert.True(menu.QuitPanel.activeSelf);
        Assert.False(menu.NewGamePanel.activeSelf);
        Play.Press("back");
        Assert.False(menu.QuitPanel.activeSelf);
        Play.Press("garage");
        Play.Escape();
        Assert.False(menu.garagePanel.activeSelf);
        Play.Press("career");
        Play.Press("back");
        Assert.False(menu.LevelSelctionPanel.activeSelf);
        // Leaving the levels sets backText to MAIN MENU; opening them sets LEVELS, as the relaunch
        // test checks.
        Assert.Equal("MAIN MENU", menu.backText.text);
        Play.Press("setting");
        Play.Press("sound");
        Assert.False(menu.settingPanel.activeSelf);
        Assert.True(menu.NewGamePanel.activeSelf);
    }

    [Fact]
    public void QuitPromptQuits()
    {
        Play.Fresh();
        MainMenu menu = Play.Menu();
        Play.Press("quit");
        Assert.True(menu.QuitPanel.activeSelf);
        Play.Press("quitYes");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void RewardPaysWhenAnAdWasShownAndTellsWhenNoneWasReady()
    {
        Play.Fresh(("coins", 50));
        MainMenu menu = Play.Menu();
        // Spends any ready ad, so the first reward press shows the fail notice, child 10, and pays
        // nothing.
        StartAppWrapper.showAd();
        GameObject notice = menu.NewGamePanel.transform.GetChild(10).gameObject;
        Play.Press("reward");
        Assert.True(notice.activeSelf);
        Assert.Equal(50, PlayerPrefs.GetInt("coins"));
        Play.Press("close");
        Assert.False(notice.activeSelf);
        // ShowInterstitial loads the next ad after each attempt, so this press finds one and 50
        // becomes 150.
        Play.Press("reward");
        Assert.Equal("150", menu.coinsText.text);
        Assert.False(notice.activeSelf);
    }

    [Fact]
    public void AdCloseHidesTheAdPanel()
    {
        Play.Fresh();
        MainMenu menu = Play.Menu();
        Play.Press("adclose");
        Assert.False(menu.ad1.activeSelf);
    }

    [Fact]
    public void SetLivesShowsAndUsesTheSavedLives()
    {
        Play.Fresh();
        MainMenu menu = Play.Menu();
        // Saved after launch, so SetLives is expected to pick it up for both the text and the
        // lives on select.
        PlayerPrefs.SetInt("lives", 5);
        menu.SetLives();
        Assert.Equal("5 Lives", menu.LivesText.text);
        Play.Press("garage");
        Play.Press("select");
        Assert.Equal(2 + 5, MainMenu.Currentlives);
    }

    [Fact]
    public void RateUsOpensTheStorePage()
    {
        Play.Fresh();
        Play.Menu();
        Play.Press("rateUs");
        Assert.Contains("opens https://play.google.com/store/apps/details?id=", Play.output.ToString());
    }

    [Fact]
    public void EveryPressClicksUnlessTheMusicIsOff()
    {
        Play.Fresh();
        MainMenu menu = Play.Menu();
        // Clears captured output so only this press is compared; an unknown name still clicks and
        // leaves the main panel open.
        Play.output.GetStringBuilder().Clear();
        Play.Press("nosuchbutton");
        Assert.Equal("sound: click", Play.output.ToString().Trim());
        Assert.True(menu.NewGamePanel.activeSelf);
        Play.Press("music");
        // The output still holds only the first click, so neither the music press that pauses
        // sound nor the career press is heard.
        Play.Press("career");
        Assert.Equal("sound: click", Play.output.ToString().Trim());
    }

    [Fact]
    public void FirstRiderPlaysItsPosesInOrderEverySixSeconds()
    {
        Play.Fresh();
        Play.Menu();
        // The eight poses are expected to start about 1 second in and repeat after 6 seconds.
        var poses = Play.Poses(Object.FindObjectOfType<allanimationMale1>().animation, 7.5);
        Assert.Equal(new[] { "deny", "ready", "block", "dodge", "hit 1", "push", "climb", "pull", "deny" }, poses.Select(p => p.pose));
        Assert.Equal(1.0, poses[0].time, 1);
        Assert.Equal(6.0, poses[8].time - poses[0].time, 2);
    }

    [Fact]
    public void SecondRiderPlaysItsPosesInOrderEveryEightSeconds()
    {
        Play.Fresh();
        Play.Menu();
        var poses = Play.Poses(Object.FindObjectOfType<allanimationMale2>().animation, 9.5);
        Assert.Equal(new[] { "block", "ready", "deny", "climb", "pull", "push", "dodge", "hit 1", "block" }, poses.Select(p => p.pose));
        Assert.Equal(8.0, poses[8].time - poses[0].time, 2);
    }

    [Fact]
    public void MenuRulesHoldAcrossRelaunches()
    {
        Play.Fresh(("bikes", 2), ("lives", 1));
        PlayerPrefs.SetString("control", "true");
        MainMenu menu = Play.Menu();
        var hints = new HashSet<string>();
        // Sampling every 3 seconds for 120 seconds is expected to see each hint in temp.
        for (int i = 0; i < 40; i++)
        {
            hints.Add(menu.hintsText.text);
            Play.Seconds(3);
        }
        Assert.Equal(menu.temp.Length, hints.Count);
        Play.Press("control");
        Assert.Equal("false", PlayerPrefs.GetString("control"));
        Play.Press("career");
        Assert.Equal("LEVELS", menu.backText.text);
        Play.Press("back");
        Play.Press("garage");
        Play.Press("nextB");
        Assert.True(menu.Bikes[0].activeSelf);
        Play.Press("back");
        menu.LevelSelection(1);
        // Bike 2 is still the saved choice, so its bonus of 8 applies.
        Assert.Equal(8 + 1, MainMenu.Currentlives);

        // Browsing without select saved nothing, so the relaunch still selects bike 2.
        menu = Play.Menu();
        Play.Press("garage");
        Play.Press("select");
        Assert.Equal(2, PlayerPrefs.GetInt("bikes"));
    }
}
