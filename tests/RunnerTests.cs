/*
 * Drives a run scene built by Game.Load(1) through taps, swipes, keys and hits. It checks the
 * countdown, jumps, spawned sections, pause and the crash sequence that ends on the score board.
 * Between commands it reads player_movement's static fields and the screen list.
 */
using UnityEngine;
using Xunit;

public class RunnerTests : HostTest
{
    public RunnerTests() => Game.Load(1);

    static player_movement Movement => Game.player.GetComponent<player_movement>();

    static Vector3 Position(string name) => GameObject.Find(name).transform.position;

    static Vector3 Velocity => Game.player.GetComponent<Rigidbody>().velocity;

    // The large score on the board, drawn right after its "your score" texture.
    static string Score => Engine.screen[Engine.screen.IndexOf("texture your_score") + 1];

    static void StartRun()
    {
        // A tap at the centre starts the countdown. Waiting 4.1 s, or 205 frames, passes the point
        // between 3.9 and 4.1 s where Startgame turns true.
        Game.Run("click 400 240");
        Game.Run("wait 4.1");
    }

    static void CrashToScoreBoard()
    {
        Game.Run("hit table");
        // 10.3 s is the crash sequence's waits added up (3.1 + 2.6 + 1.5 + 3.1), so the score
        // board is up when this returns.
        Game.Run("wait 10.3");
    }

    [Fact]
    public void TapStartsTheCountdownThenTheRun()
    {
        Game.Run("click 400 240");
        Assert.True(Shows("label \"00:05\""));
        Assert.Equal("run", Playing("player"));
        Game.Run("wait 3.9");
        Assert.False(player_movement.Startgame);
        Game.Run("wait 0.2");
        Assert.True(player_movement.Startgame);
        Assert.False(Active("start_camera"));

        Game.Run("wait 3");
        Assert.True(player_movement.distance > 0);
        Assert.True(Shows("button \"" + player_movement.distance + "\""));
        Assert.True(Shows("button \"0\""));
        // While running, the cat follows 4.5 units behind the player at the same height.
        Assert.Equal(Position("player").x - 4.5f, Position("cat").x);
        Assert.Equal(Position("player").y, Position("cat").y);
    }

    [Fact]
    public void SwipeUpJumpsOnceAndGroundLands()
    {
        StartRun();
        Assert.Contains("play jump_sound", Printed("swipe 0 100"));
        Assert.Equal("Jump", Playing("player"));
        Assert.Equal(7, Velocity.y);

        Game.Run("swipe 0 100");
        Assert.Equal(7, Velocity.y);

        Game.Run("hit ground_plane");
        Assert.Equal("run", Playing("player"));
        Game.Run("swipe 0 100");
        Assert.Equal(14, Velocity.y);
    }

    [Fact]
    public void SectionEndCountsAHurdleAndSpawnsTheNextSectionAhead()
    {
        StartRun();
        Game.Run("hit wall1_end");
        var section = Engine.scene.Last();
        Assert.Matches(@"^wall_([2-9]|10)\(Clone\)$", section.name);
        // Three decimal places absorb float error in the 21.6 spawn point.
        Assert.Equal(21.6f, section.transform.position.x, 3);
        Assert.Null(GameObject.Find("wall1_end"));
        Assert.Equal(1, Movement.counter);

        Game.Run("wait 0.5");
        Assert.True(Active("sucess"));
        Assert.True(section.transform.position.x < 21.6f);
        // After 1.1 s in all, the success mark that was on at 0.5 s is off again.
        Game.Run("wait 0.6");
        Assert.False(Active("sucess"));
        Assert.True(Shows("button \"1\""));
    }

    [Fact]
    public void CrashPlaysTheCatsMealThenTheScoreBoard()
    {
        StartRun();
        Game.Run("hit wall1_end");
        Game.Run("hit table");
        Assert.True(player_movement.gameEnd);
        Assert.Equal("Death", Playing("player"));
        Assert.NotNull(GameObject.Find("temp_plane(Clone)"));

        Game.Run("wait 3.1");
        Assert.False(Active("MaincCamera"));
        Assert.True(Active("SideCamera"));
        Assert.True(Active("meu_sound"));
        Assert.Equal("A_run", Playing("cat"));
        Game.Run("wait 2.6");
        Assert.Equal("A_jump_all", Playing("cat"));
        Game.Run("wait 1.5");
        Assert.Equal("A_eat", Playing("cat"));
        // While eating, the cat closes to 2 units behind the player.
        Assert.Equal(Position("player").x - 2, Position("cat").x);
        Assert.False(Shows("texture score_board"));

        Game.Run("wait 3.1");
        Assert.True(Active("eat_obj"));
        Assert.True(Shows("texture score_board"));
        Assert.Equal("label \"" + player_movement.distance + "\"", Score);
        Assert.True(Shows("label \"1\""));
        Assert.Equal(player_movement.distance, PlayerPrefs.GetInt("Player Score"));

        var crashed = Game.player;
        // On the score board, (520, 384) restarts the level and (280, 384) goes to the menu.
        Game.Run("click 520 384");
        Assert.Equal(1, Game.level);
        Assert.NotSame(crashed, Game.player);
    }

    [Fact]
    public void PauseButtonAndBackKeyPauseUntilResumed()
    {
        StartRun();
        // (720, 25) is the pause button. While paused, (400, 180) resumes, (400, 240) restarts and
        // (400, 300) opens the menu.
        Game.Run("click 720 25");
        Assert.True(Shows("button Resume_texture"));
        Assert.Null(Playing("player"));
        var wall = Position("wall_1");
        Game.Run("wait 1");
        Assert.Equal(wall, Position("wall_1"));

        Game.Run("click 400 180");
        Assert.False(Active("pause_sound"));
        Assert.Equal("run", Playing("player"));
        Game.Run("wait 1");
        Assert.True(Position("wall_1").x < wall.x);

        Game.Run("key escape");
        Assert.True(Movement.pause);
        var paused = Game.player;
        Game.Run("click 400 240");
        Assert.Equal(1, Game.level);
        Assert.NotSame(paused, Game.player);

        StartRun();
        Game.Run("key escape");
        Game.Run("click 400 300");
        Assert.Equal(0, Game.level);
    }

    [Fact]
    public void ScoreBoardMainMenuLoadsTheMenu()
    {
        StartRun();
        CrashToScoreBoard();
        Game.Run("click 280 384");
        Assert.Equal(0, Game.level);
    }

    [Fact]
    public void MusicFlagOneTurnsTheMusicOff()
    {
        Game.Run("wait 0.02");
        Assert.True(Active("med_sound"));
        PlayerPrefs.SetInt("music_flag", 1);
        Game.Run("wait 0.02");
        Assert.False(Active("med_sound"));
    }

    [Fact]
    public void ReadyToStartFreesTheBodyAndRestartsTheCountdown()
    {
        StartRun();
        // The static field is set from outside; the run then stops moving until "Ready to start"
        // is pressed.
        player_movement.knife_touch = true;
        var wall = Position("wall_1");
        Game.Run("wait 0.5");
        Assert.True(Shows("button \"Ready to start\""));
        Assert.Equal(wall, Position("wall_1"));

        Game.Run("click 400 200");
        Assert.False(player_movement.knife_touch);
        Assert.True(Game.player.GetComponent<Rigidbody>().freezeRotation);
        Assert.True(Shows("label \"00:05\""));
        Game.Run("wait 4.1");
        Assert.False(player_movement.wait_time);
    }

    [Fact]
    public void SwipeDownAndRandomHeight()
    {
        // Works before the run starts, and from rest it leaves the vertical velocity at -15.
        Game.Run("button swape_down");
        Assert.Equal(-15, Velocity.y);
        // 200 draws make it all but certain that each of the three heights appears.
        var heights = Enumerable.Range(0, 200).Select(_ => Movement.get_y()).Distinct().Order();
        Assert.Equal([-1, 0, 1], heights);
    }

    [Fact]
    public void JumpBandsByTheSwipeHeight()
    {
        StartRun();
        // Each pair is a swipe height and the upward speed it adds. A height of 40 still plays
        // Jump but adds nothing, and landing on ground_plane between tries allows the next jump.
        foreach (var (height, added) in new[] { (20, 3), (40, 0), (60, 5), (100, 7), (130, 8) })
        {
            var before = Velocity.y;
            Game.Run("swipe 0 " + height);
            Assert.Equal("Jump", Playing("player"));
            Assert.Equal(before + added, Velocity.y);
            Game.Run("hit ground_plane");
        }
        // This swipe, with leftward movement, is not taken as a jump, so the player keeps running.
        Game.Run("swipe -20 100");
        Assert.Equal("run", Playing("player"));
    }

    [Fact]
    public void NextSectionNeverRepeatsTheLast()
    {
        StartRun();
        var sections = new List<string>();
        for (var i = 0; i < 40; i++)
        {
            Game.Run("hit wall2_end");
            sections.Add(Engine.scene.Last().name);
        }
        // In the 40 spawned names, each pair of neighbours must differ.
        Assert.All(sections.Zip(sections.Skip(1)), pair => Assert.NotEqual(pair.First, pair.Second));
    }

    [Fact]
    public void ScoreIsTheDistanceWithNoHurdleThenDistanceTimesHurdles()
    {
        StartRun();
        CrashToScoreBoard();
        Assert.Equal("label \"" + player_movement.distance + "\"", Score);

        Game.Load(1);
        StartRun();
        Game.Run("hit wall1_end");
        Game.Run("hit wall5_end");
        CrashToScoreBoard();
        // Two hurdles give twice the distance.
        Assert.Equal("label \"" + player_movement.distance * 2 + "\"", Score);
    }

    [Fact]
    public void BestScoreOnlyRises()
    {
        PlayerPrefs.SetInt("Player Score", 1000);
        StartRun();
        Game.Run("hit wall1_end");
        Game.Run("hit wall2_end");
        Game.Run("hit table");
        // One frame after the crash, the stored best of 1000 stays, since it is higher than this
        // run's score.
        Game.Run("wait 0.02");
        Assert.Equal(1000, PlayerPrefs.GetInt("Player Score"));

        PlayerPrefs.SetInt("Player Score", 1);
        // With the best lowered to 1, the next frame writes this run's distance times two.
        Game.Run("wait 0.02");
        Assert.Equal(player_movement.distance * 2, PlayerPrefs.GetInt("Player Score"));
    }

    [Fact]
    public void OnlyARunningPlayerCrashes()
    {
        Game.Run("wait 0.02");
        // Before the run starts, a knife hit does not end the game.
        Game.Run("hit knife");
        Assert.False(player_movement.gameEnd);
        foreach (var obstacle in new[] { "table", "chair", "knife" })
        {
            Game.Load(1);
            StartRun();
            Game.Run("hit " + obstacle);
            Assert.True(player_movement.gameEnd);
            Assert.Equal("Death", Playing("player"));
        }
    }
}
