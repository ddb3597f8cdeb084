/*
 * Builds the two scenes that Engine.LoadScene calls by name. Menu creates the MainMenu, its
 * panels, texts and sprites and stores them in its fields, plus the sound, ad and rider scripts;
 * Game creates the four game-scene scripts. Children are listed in creation order, so the GetChild
 * indices that the tests read depend on the order of the calls below.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lays out the objects of the menu scene and of the game scene "scene" that the scripts use, as
/// the Unity scenes would; no art.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Engine.AddScene("menu", Menu);
        Engine.AddScene("scene", Game);
    }

    /// <summary>
    /// An inactive parent keeps even an active child's scripts from running, since Engine only runs
    /// objects active in the hierarchy.
    /// </summary>
    static GameObject Make(string name, bool active, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        go.SetActive(active);
        if (parent != null)
        {
            go.transform.parent = parent.transform;
        }
        return go;
    }

    static GameObject[] Row(string name, int count, bool active, GameObject parent = null)
    {
        // Names are numbered from 0: Row("Page", 3) gives Page0, Page1 and Page2.
        return Enumerable.Range(0, count).Select(i => Make(name + i, active, parent)).ToArray();
    }

    static T Add<T>(string name, GameObject parent = null) where T : Component, new()
    {
        return Make(name, true, parent).AddComponent<T>();
    }

    public static void Menu()
    {
        MainMenu menu = Add<MainMenu>("MainMenu");
        menu.NewGamePanel = Make("NewGamePanel", true);
        Row("Item", 10, true, menu.NewGamePanel);
        // Created after the ten Items, so it is NewGamePanel's child 10.
        Make("RewardFailNotice", false, menu.NewGamePanel);
        menu.bikedemoonoff = Make("bikedemoonoff", true);
        menu.ad1 = Make("ad1", true);
        menu.LoadingPanel = Make("LoadingPanel", false);
        menu.QuitPanel = Make("QuitPanel", false);
        menu.settingPanel = Make("settingPanel", false);

        // Three pages of 15 level buttons, locked, each with three empty stars.
        menu.LevelSelctionPanel = Make("LevelSelctionPanel", false);
        menu.LevelStarSprite = new[] { new Sprite { name = "starEmpty" }, new Sprite { name = "starEarned" } };
        menu.LevelChildSelctionPanel = Row("Page", 3, false, menu.LevelSelctionPanel);
        menu.LevelChildSelctionPanel[0].SetActive(true);
        for (int i = 0; i < 45; i++)
        {
            // i / 15 picks the page: i = 16 lands on Page1 as its child 1.
            GameObject level = Make("Level" + i, true, menu.LevelChildSelctionPanel[i / 15]);
            level.AddComponent<Button>().interactable = false;
            foreach (GameObject star in Row("Star", 3, true, level))
            {
                star.AddComponent<Image>().sprite = menu.LevelStarSprite[0];
            }
        }

        // The garage is also the bike store: one preview per bike, two plain children, the select
        // button, the buy button with its price, and the not-enough-coins notice.
        menu.garagePanel = menu.StoreUpgradePanel = Make("garagePanel", false);
        // garagePanel's children are thus 0 Previews, 1 Item0, 2 Item1, 3 SelectButton, 4
        // BuyButton with Price as its child, 5 NotEnoughCoins.
        Row("Preview", 3, false, Make("Previews", true, menu.garagePanel));
        Row("Item", 2, true, menu.garagePanel);
        Add<Button>("SelectButton", menu.garagePanel);
        GameObject buy = Make("BuyButton", false, menu.garagePanel);
        buy.AddComponent<Button>();
        Add<Text>("Price", buy);
        Make("NotEnoughCoins", false, menu.garagePanel);
        menu.bikestore = Make("bikestore", false);
        menu.Bikes = Row("Bike", 3, false);

        menu.musicButton = Add<Button>("musicButton", menu.settingPanel);
        // On the button's own object, so Button.image finds it.
        menu.musicButton.gameObject.AddComponent<Image>();
        menu.MusicOnOffSprite = new[] { new Sprite { name = "musicOn" }, new Sprite { name = "musicOff" } };
        menu.hintsText = Add<Text>("hintsText");
        menu.LivesText = Add<Text>("LivesText");
        menu.backText = Add<Text>("backText");
        menu.coinsText = Add<Text>("coinsText");
        menu.temp = new[] { "Lean back to lift the front wheel", "Coins buy faster bikes", "Mind the mines" };

        // AudioSource.Play prints the component's name, which is the object's name, click.
        Add<Bgsoundscript>("Bgsound").clicksound = Add<AudioSource>("click");
        Add<AdsManager>("AdsManager");
        // Each rider script shares its object with the Animation, which Component.animation looks
        // up.
        Add<Animation>("Rider1").gameObject.AddComponent<allanimationMale1>();
        Add<Animation>("Rider2").gameObject.AddComponent<allanimationMale2>();
    }

    public static void Game()
    {
        Add<activatesh>("activatesh").players = Row("Bike", 3, false);
        // The rotor test reads this value back as rotor.speed.
        Add<HeliRotate>("Rotor").speed = 600;
        Add<landmines>("Mine");
        Add<StartAppBackPlugin>("StartAppBack");
    }
}
