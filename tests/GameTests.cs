/*
 * Tests drive the example host through Program.Type, reading either the one-line Program.Show
 * summary or the console text captured in output. The constructor redirects the console, clears
 * PlayerPrefs, rebuilds the level table, loads the menu and plays one tenth-second frame so each
 * menu component has run Start. Scene objects, time scale and the quit flag live in static fields,
 * so between tests only what LoadLevel destroys is reset, and objects marked kept survive.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Each test starts in the menu with nothing saved.
public class GameTests
{
    StringWriter output = new StringWriter();

    public GameTests()
    {
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        Program.Scenes();
        Application.LoadLevel(0);
        Program.Type("0.1");
    }

    static GameObject Find(string name) => GameObject.all.First(g => g.name == name);

    static void Play(params string[] lines) => Array.ForEach(lines, Program.Type);

    [Fact]
    public void MenuSoundStartsOnAndToggles()
    {
        Assert.Matches("sound on: .*sound=soundOn", Program.Show());
        Play("SoundButton", "0.1");
        Assert.Matches("sound off: .*sound=soundOff", Program.Show());
    }

    [Fact]
    public void PlayRestartAndMainMenuLoadLevels()
    {
        Play("PlayButton");
        // Held so the check below can prove the restart destroyed the old game object.
        var game = Find("game");
        Play("RestartButton");
        Assert.StartsWith("game", Program.Show());
        Assert.DoesNotContain(game, GameObject.all);
        Play("MainMenuButton");
        Assert.StartsWith("menu", Program.Show());
    }

    [Fact]
    public void VoteOpensStoreAndExitQuits()
    {
        Play("VoteButton");
        Assert.Contains("open market://details?id=com.example.game", output.ToString());
        Play("ExitButton");
        Assert.True(Application.quit);
    }

    [Fact]
    public void PauseShowsMenuAndResumeHidesIt()
    {
        Play("PlayButton", "0.1", "pauseButton", "0.1");
        // While paused the time scale is 0 and the pause and siren buttons and the items are
        // hidden; the siren may or may not be showing, so it is optional in the pattern.
        Assert.Matches("time 0 .* game, resume, restart, mainMenu, sound=SOUND ON(, siren, lamp.)?$", Program.Show());
        Play("ResumeButton", "0.1");
        Assert.Matches("time 1 .* game, pause, sirenButton=\\w+, sound=SOUND ON, .*item1, item2$", Program.Show());
    }

    [Fact]
    public void GameSoundButtonTogglesLabelAndAudio()
    {
        Play("PlayButton", "0.1", "SoundButton");
        Assert.Matches("sound off: .*sound=Sound OFF", Program.Show());
        Play("SoundButton");
        Assert.Matches("sound on: .*sound=Sound ON", Program.Show());
    }

    [Fact]
    public void SirenButtonSwitchesSirenUnlessNoneIsTagged()
    {
        Play("PlayButton", "0.1");
        // The siren's starting state is read, not assumed, and the expected sprite and order
        // follow from it.
        var on = Find("siren").active;
        Play("sirenButton");
        Assert.Contains(on ? "=sirenOff, sound=SOUND ON, item1" : "=sirenOn, sound=SOUND ON, siren", Program.Show());
        Play("RestartButton");
        // With no tagged siren, the expected "sirenButton=" means the button shows no sprite name.
        Find("siren").tag = null;
        Play("0.1", "sirenButton");
        Assert.Contains("sirenButton=, sound=SOUND ON, siren", Program.Show());
    }

    [Fact]
    public void SirenLampsTakeTurns()
    {
        Play("PlayButton", "0.1");
        if (!Find("siren").active)
        {
            Play("sirenButton");
        }
        Play("0.1");
        Assert.Contains("siren, lamp1, item1", Program.Show());
        Play("0.5");
        Assert.Contains("siren, lamp2, item1", Program.Show());
    }

    [Fact]
    public void InterstitialAfterAMinuteOfPlayAcrossLevels()
    {
        var ad = Find("ads");
        ad.GetComponent<admobDontkill60sn>()._sofar = 0;
        // Time.deltaTime is frame length times timeScale, so the 100 paused seconds count as zero.
        Play("59", "PlayButton", "0.1", "pauseButton", "100");
        Assert.DoesNotContain("interstitial", output.ToString());
        Play("ResumeButton", "2", "61");
        Assert.Contains("interstitial shown\ninterstitial destroyed", output.ToString());
        Play("MainMenuButton", "0.1");
        // Going back to the menu leaves exactly one ads object, and it is the same instance found
        // before.
        Assert.Same(ad, Assert.Single(GameObject.all, g => g.name == "ads"));
    }

    [Fact]
    public void BannerShownAtBottomUntilMenuGoes()
    {
        Play("PlayButton", "MainMenuButton", "0.1");
        Assert.Contains("Bottom\nbanner destroyed\nbanner", output.ToString());
    }
}
