// The start: builds the two scenes, plays frames and clicks buttons as typed, and prints the screen.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    // What the game's sound button passes to SoundButton.
    static Text label;

    public static void Main()
    {
        Scenes();
        // Index 0 is the menu, as Scenes lists it; this destroys whatever is not kept and builds
        // that scene.
        Application.LoadLevel(0);
        string line;
        // Stops when a handler calls Application.Quit or input runs out; the screen is printed
        // after every line.
        while (!Application.quit && (line = Console.ReadLine()) != null)
        {
            Type(line);
            Console.WriteLine(Show());
        }
    }

    /// <summary>
    /// Must run before any LoadLevel, which reads this array; its order gives the menu index 0 and
    /// the game index 1.
    /// </summary>
    public static void Scenes() => Application.levels = new (string, Action)[] { ("menu", Menu), ("game", Game) };

    static void Menu()
    {
        var menu = new GameObject("menu").AddComponent<MenuScene>();
        menu.soundButton = new GameObject("sound");
        menu.soundButton.AddComponent<Image>();
        menu.soundButtonIcon = Sprites("soundOn", "soundOff");
        new GameObject("ads").AddComponent<admobDontkill60sn>();
        new GameObject("banner").AddComponent<banner>();
    }

    static void Game()
    {
        var ui = new GameObject("game").AddComponent<UIMenuList>();
        ui.buttons = new[] { "pause", "sirenButton", "resume", "restart", "mainMenu" }.Select(n => new GameObject(n)).ToArray();
        ui.buttonSiren = ui.buttons[1];
        ui.buttonSiren.AddComponent<Image>();
        // The same Text is the game's label and the argument Type hands to any handler that takes
        // one.
        ui._txt = label = new GameObject("sound").AddComponent<Text>();
        ui.sirenSprite = Sprites("sirenOn", "sirenOff");
        var siren = new GameObject("siren") { tag = "siren" };
        // The lamps are children of the siren, so they count as inactive whenever it is.
        siren.AddComponent<sirenLight>().lights = new[] { new GameObject("lamp1", siren), new GameObject("lamp2", siren) };
        new GameObject("item1") { tag = "uiItem" };
        new GameObject("item2") { tag = "uiItem" };
    }

    // Blank placeholders.
    static Sprite[] Sprites(params string[] names) => names.Select(n => new Sprite { name = n }).ToArray();

    // A number plays that many seconds at ten frames a second; a handler's name clicks its button.
    public static void Type(string line)
    {
        if (float.TryParse(line, out var seconds))
        {
            // Math.Round rounds halves to even: "0.25" gives 2.5 and so 2 frames, "59" gives 590;
            // zero or less plays none.
            for (int n = (int)Math.Round(seconds * 10); n > 0; n--)
            {
                Application.Frame(0.1f);
            }
            return;
        }
        // Takes the first component on an active object whose own class declares a public method
        // of that name, so inherited members such as StartCoroutine are skipped; an unknown name
        // does nothing.
        var c = GameObject.all.Where(g => g.active).SelectMany(g => g.parts).FirstOrDefault(p => p.GetType().GetMethod(line)?.DeclaringType == p.GetType());
        var m = c?.GetType().GetMethod(line);
        m?.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { label });
    }

    public static string Show()
    {
        var shown = GameObject.all.Where(g => g.active).Select(g => g.name + Label(g));
        return $"{Application.levels[Application.loadedLevel].name} time {Time.timeScale} sound {(AudioListener.pause ? "off" : "on")}: {string.Join(", ", shown)}";
    }

    static string Label(GameObject g)
    {
        var image = g.GetComponent<Image>();
        var text = g.GetComponent<Text>();
        // An Image wins over a Text; an Image with no sprite shows a bare "=", as in
        // "sirenButton=".
        return image ? "=" + image.sprite?.name : text ? "=" + text.text : "";
    }
}
