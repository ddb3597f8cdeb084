/*
 * Registers the scene builders, loads "menu", snapshots every object into last and runs a first
 * frame; each input line then becomes a key press, a run of frames or a MainMenu call, followed by
 * a frame. Frame diffs each object's State against last, prints what changed and keeps the new
 * snapshot. The loop ends at end of input or when Engine.quit is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part: loads the menu scene, runs frames at 60 a simulated second, hands the
/// scripts the player's commands, one a line on standard input, and prints what changed.
/// </summary>
public static class Program
{
    /// <summary>
    /// Labels for State's slots; slot 0, active, prints through the shown and hidden lists instead.
    /// </summary>
    static readonly string[] facts = { "", "text", "interactable", "sprite", "plays" };
    static Dictionary<GameObject, string[]> last = new Dictionary<GameObject, string[]>();

    public static void Main()
    {
        Scenes.Register();
        Engine.LoadScene("menu");
        // Seeding last before the first frame lets that frame report what Start changed; an object
        // missing from last is never diffed.
        last = Engine.objects.ToDictionary(go => go, State);
        Frame();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            Console.WriteLine("> " + string.Join(" ", words));
            string word = words[0];
            string number = words.Length > 1 ? words[1] : "";
            // Fetched per command, since a scene load replaces every object; when it is null only
            // wait and esc are handled.
            MainMenu menu = MainMenu.Instance;
            if (word == "wait" && double.TryParse(number, out double seconds))
            {
                // Together with the frame after the branch this gives seconds × 60 frames: "wait
                // 2" runs 119 here plus one, 120 in all.
                for (int i = 1; i < seconds * 60; i++)
                {
                    Frame();
                }
            }
            else if (word == "esc")
            {
                Engine.PressKey(KeyCode.Escape);
                Frame();
            }
            else if (menu == null)
            {
                Console.WriteLine("no menu buttons in this scene");
            }
            else if (word == "level" && int.TryParse(number, out int level))
            {
                menu.LevelSelection(level);
            }
            else if (word == "lives")
            {
                menu.SetLives();
            }
            else
            {
                menu.MainMenuButtons(word);
            }
            Frame();
        }
    }

    /// <summary>
    /// Runs one frame and prints the objects shown or hidden, and the texts, buttons, sprites and
    /// poses that changed.
    /// </summary>
    static void Frame()
    {
        Engine.Frame();
        var now = new Dictionary<GameObject, string[]>();
        var shown = new List<string>();
        var hidden = new List<string>();
        foreach (GameObject go in Engine.objects)
        {
            string[] state = now[go] = State(go);
            // An object created since the last snapshot, such as one from a newly loaded scene, is
            // recorded but not reported.
            if (!last.TryGetValue(go, out string[] was))
            {
                continue;
            }
            if (state[0] != was[0])
            {
                (go.activeSelf ? shown : hidden).Add(Name(go));
            }
            for (int i = 1; i < state.Length; i++)
            {
                if (state[i] != was[i])
                {
                    Console.WriteLine(Name(go) + ": " + facts[i] + " " + state[i]);
                }
            }
        }
        last = now;
        if (shown.Count > 0)
        {
            Console.WriteLine("shown: " + string.Join(", ", shown));
        }
        if (hidden.Count > 0)
        {
            Console.WriteLine("hidden: " + string.Join(", ", hidden));
        }
    }

    /// <summary>
    /// A slot is null when the component is missing; null equals null under string !=, so absent
    /// parts never print.
    /// </summary>
    static string[] State(GameObject go)
    {
        return new[]
        {
            go.activeSelf.ToString(),
            go.GetComponent<Text>()?.text,
            go.GetComponent<Button>()?.interactable.ToString(),
            go.GetComponent<Image>()?.sprite?.name,
            go.GetComponent<Animation>()?.played,
        };
    }

    static string Name(GameObject go)
    {
        Transform parent = go.transform.parent;
        // Only one parent level is shown: a star prints as Level3/Star0, not with its page.
        return parent == null ? go.name : parent.name + "/" + go.name;
    }
}
