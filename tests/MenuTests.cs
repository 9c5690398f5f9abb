/*
 * Checks the mission menu built by Game.Load(0), driving it through Game.Run commands against a
 * fresh prefs file. It covers the audio settings read from prefs, which mission locks show, which
 * mission buttons load the run, and the menu, click-sound and social buttons.
 */
using UnityEngine;
using Xunit;

public class MenuTests : HostTest
{
    [Fact]
    public void MusicAndSoundSettingsAreAppliedOnLoad()
    {
        Game.Load(0);
        Assert.Equal(1, AudioListener.volume);
        // With no stored values the menu writes "True" for both settings and keeps the volume at
        // 1.
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));

        PlayerPrefs.SetString("MusicOn", "False");
        PlayerPrefs.SetString("SoundOn", "False");
        Game.Load(0);
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
    }

    [Fact]
    public void LocksOfClearedMissionsAreHidden()
    {
        PlayerPrefs.SetString("Mission1", "true");
        PlayerPrefs.SetString("Mission2", "true");
        // A capital "True" does not count as cleared, so the third lock stays on.
        PlayerPrefs.SetString("Mission3", "True");
        Game.Load(0);
        Game.Run("wait 0.02");
        Assert.False(Active("lock1"));
        Assert.False(Active("lock2"));
        Assert.True(Active("lock3"));
    }

    [Fact]
    public void MissionChoiceLoadsTheRunOnceUnlocked()
    {
        Game.Load(0);
        // Mission 2 is refused while Mission1 is not "true". Mission 1 loads level 2, as mission 2
        // does once it is unlocked.
        Game.Run("button Mission1 2");
        Assert.Equal(0, Game.level);

        Game.Run("button Mission1 1");
        Assert.Equal(2, Game.level);
        Assert.Equal(1, SelectionMission.mission);
        Assert.NotNull(GameObject.Find("player"));

        PlayerPrefs.SetString("Mission1", "true");
        Game.Load(0);
        Game.Run("button Mission1 2");
        Assert.Equal(2, Game.level);
        Assert.Equal(2, SelectionMission.mission);
    }

    [Fact]
    public void UnknownMissionNumberDoesNothing()
    {
        foreach (var cleared in new[] { "Mission1", "Mission2", "Mission3" })
            PlayerPrefs.SetString(cleared, "true");
        Game.Load(0);
        Game.Run("button Mission1 1");
        Game.Load(0);
        Game.Run("button Mission1 5");
        Assert.Equal(0, Game.level);
        // Number 5 changes nothing, so the static mission number keeps the 1 set before the
        // reload.
        Assert.Equal(1, SelectionMission.mission);
    }

    [Fact]
    public void MenuButtonLoadsTheMenu()
    {
        Game.Load(0);
        var menu = GameObject.Find("lock1");
        Game.Run("button menu");
        Assert.Equal(0, Game.level);
        // A different lock1 object shows that the menu was built again, not kept.
        Assert.NotSame(menu, GameObject.Find("lock1"));
    }

    [Fact]
    public void ClickSoundPlaysTheClip()
    {
        Game.Load(0);
        Assert.Contains("play click", Printed("button btnClickSound"));
    }

    [Fact]
    public void SocialButtonOpensThenClosesThePanel()
    {
        Game.Load(0);
        Game.Run("button Socialbtn");
        Assert.True(Active("socialCanvas"));
        Game.Run("button Socialbtn");
        Assert.False(Active("socialCanvas"));
    }
}
