/*
 * Each test gets a new scene, because xUnit builds a new Game and so runs SceneBuilder.Build for
 * every test method. The test drives that scene with command strings through Commands.Run and
 * checks labels, fields and positions. Objects are found by type with Get<T> or by scene name with
 * Label and Position, so those names must match the builder's. KickOff(n) clicks the mode button n
 * - 1 times, so 1 is Single Player, 2 is 1 VS 1, 3 is 2 Player VS PC and 4 is 2 Vs 2.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each job the game offers, driven as a player or the Inspector would.
/// </summary>
public class JobTests : Game
{
    [Fact]
    public void SetupMenuStepsToKickOffAndBack()
    {
        Step();
        MIKUM mikum = Get<MIKUM>();
        Assert.Equal("Play", Label("GameManager.text").text);
        // Each OK press and frame moves MIKUM_P_Y down through 250, 150 and 100, and the label
        // reads OK by the third. The fourth press reaches 0, clears the label and places the
        // camera and players for kick-off.
        foreach (float y in new[] { 250f, 150f, 100f })
        {
            Run("click GameManager.OK", "step 1");
            Assert.Equal(y, mikum.MIKUM_P_Y);
        }
        Assert.Equal("OK", Label("GameManager.text").text);
        Run("click GameManager.OK", "step 1");
        Assert.Equal(0f, mikum.MIKUM_P_Y);
        Assert.Equal("", Label("GameManager.text").text);
        Assert.Equal(9f, Get<Camera>().orthographicSize);
        Assert.Equal(-5f, Position("Player_L").x);
        // Player_R's x is compared to one decimal place, so a value near 5 passes, while Player_L
        // must be exactly -5.
        Assert.Equal(5f, Position("Player_R").x, 1);

        Run("click GameManager.Back", "click GameManager.Back", "click GameManager.Back", "click GameManager.Back", "step 1");
        Assert.Equal(400f, mikum.MIKUM_P_Y);
        // OpenSettings moves the camera to x 50 and hides PlayButton. Back from settings restores
        // both and keeps 400, and only a further Back gives 500.
        Run("click MIKUM.OpenSettings", "step 1");
        Assert.Equal(50f, Get<Camera>().transform.position.x);
        Assert.False(mikum.PlayButton.active);
        Run("click GameManager.Back", "step 1");
        Assert.Equal(0f, Get<Camera>().transform.position.x);
        Assert.True(mikum.PlayButton.active);
        Assert.Equal(400f, mikum.MIKUM_P_Y);
        Run("click GameManager.Back", "step 1");
        Assert.Equal(500f, mikum.MIKUM_P_Y);
    }

    [Fact]
    public void TeamButtonsFillTheLabelsAndBothPlayersOfTheSide()
    {
        // One Num_P_L1 click and two Num_P_R0 clicks change both teams. Each side's stats must
        // then show on its labels and on both of its players, as P_Speed 97 on Player_L and
        // Player_L2 shows.
        Run("click PlayerManager.Num_P_L1", "click PlayerManager.Num_P_R0", "click PlayerManager.Num_P_R0", "step 2");
        Assert.Equal("France", Label("PlayerManager.P_L").text);
        Assert.Equal("Speed: 97", Label("PlayerManager.Sp_L").text);
        Assert.Equal("Ball Control:\n4 Stars", Label("PlayerManager.BC_L").text);
        Assert.Equal("PlayStyle -  Super Speed", Label("PlayerManager.PS_L").text);
        Assert.Equal("Yashin", Label("PlayerManager.P_R").text);
        Assert.Equal("Defend: 99", Label("PlayerManager.De_R").text);
        Assert.Equal("90 Vs 83", Label("PlayerManager.NVN").text);
        Assert.Equal(97f, Get<Player_L>().P_Speed);
        Assert.Equal(97f, Get<Player_L2>().P_Speed);
        Assert.Equal("Mega Strong", Get<Player_R2>().PlayStyle);
        PlayerManager manager = Get<PlayerManager>();
        Assert.Equal(1f, manager.all_Player_L2.uniforms_Color);
        Assert.Equal(7f, manager.all_Player_R.uniforms_Color);

        Run("click PlayerManager.Random_Player", "step 1");
        Assert.InRange(manager.Num_P_L, 1, 50);
        Assert.InRange(manager.Num_P_R, 1, 50);
    }

    [Fact]
    public void RatingCardAndFlagsFollowTheTeams()
    {
        Step();
        Assert.Equal("PAC 90", Label("CardDesign.PAC_L").text);
        Assert.Equal("SHO 89", Label("CardDesign.SHO_R").text);
        Assert.Equal("DRI 86", Label("CardDesign.DRI_L").text);
        Assert.Equal("DEF 86", Label("CardDesign.DEF_R").text);
        Assert.Equal("PHY 86", Label("CardDesign.PHY_R").text);
        Flag flag = Get<Flag>();
        Assert.Equal("Flag 1", flag.sr_L.sprite.name);
        Assert.Equal("Flag 2", flag.sr_R_S4.sprite.name);

        // Setting the left team straight to 40 must switch its flag to Flag 40 and the left card
        // to Silver.
        Run("set PlayerManager.Num_P_L 40", "step 2");
        Assert.Equal("Flag 40", flag.sr_L_S4.sprite.name);
        Assert.Equal(Get<CardDesign>().Silver, Get<CardDesign>().srL.color);
    }

    [Fact]
    public void GameModeButtonCyclesTheFourModes()
    {
        // Single Player is the default, with both right players run by the computer. Each click
        // moves one mode on and checks Robot on the right pair, a human Player_L and Multiplayer;
        // a fourth click wraps round.
        Step();
        Assert.Equal("Game Mode:\nSingle Player", Label("TAFRIT.text1").text);
        Assert.True(Get<Player_R>().Robot && Get<Player_R2>().Robot);
        var modes = new[] { ("1 VS 1", false, false), ("2 Player VS PC", true, true), ("2 Vs 2", false, true) };
        foreach ((string name, bool robot, bool multiplayer) in modes)
        {
            Run("click Button_Manager.Sofer1", "step 1");
            Assert.Equal("Game Mode:\n" + name, Label("TAFRIT.text1").text);
            Assert.Equal(robot, Get<Player_R>().Robot);
            Assert.Equal(robot, Get<Player_R2>().Robot);
            Assert.False(Get<Player_L>().Robot);
            Assert.Equal(multiplayer, Get<TAFRIT>().Multiplayer);
        }
        Run("click Button_Manager.Sofer1", "step 2");
        Assert.Equal("Game Mode:\nSingle Player", Label("TAFRIT.text1").text);
    }

    [Fact]
    public void ArenaButtonCyclesTheWorlds()
    {
        Step();
        TAFRIT tafrit = Get<TAFRIT>();
        // WorldSofer cycles Normal World, Big World, Mars and Mars & Big World. Big World moves
        // the goals out to x -32 and 32 and widens LUHAH.
        Run("click TAFRIT.WorldSofer", "step 1");
        Assert.Equal("Big World", Label("TAFRIT.text").text);
        Assert.Equal(-32f, tafrit.SHAAR_L.transform.position.x);
        Assert.Equal(32f, Position("Goll_R").x);
        Assert.Equal(2.15f, tafrit.LUHAH.transform.localScale.x, 3);
        Assert.Equal(4f, tafrit.B1.transform.localScale.x);

        // Mars brings the goals back to x -14 and swaps the Earth object for MARS.
        Run("click TAFRIT.WorldSofer", "step 1");
        Assert.Equal("Mars", Label("TAFRIT.text").text);
        Assert.Equal(-14f, tafrit.SHAAR_L.transform.position.x);
        Assert.True(tafrit.MARS.active);
        Assert.False(tafrit.Earth.active);
        // The menu holds the players still; on Mars the push up works against gravity.
        Assert.Equal((9f - 9.81f) * Time.deltaTime, Get<Player_L>().rb.velocity.y, 4);

        Run("click TAFRIT.WorldSofer", "step 1");
        Assert.Equal("Mars & Big World", Label("TAFRIT.text").text);
        // At kick-off Mars & Big World sets the camera size to 20; a click during play returns to
        // Normal World and size 9.
        KickOff();
        Assert.Equal(20f, Get<Camera>().orthographicSize);
        Run("click TAFRIT.WorldSofer", "step 2");
        Assert.Equal("Normal World", Label("TAFRIT.text").text);
        Assert.True(tafrit.Earth.active);
        Assert.Equal(9f, Get<Camera>().orthographicSize);
    }

    [Fact]
    public void BallButtonCyclesTheBalls()
    {
        Step();
        Ball ball = Get<Ball>();
        Assert.Equal("Ball: Soccer", Label("Ball.textSofer").text);
        // Sofer1 cycles the balls. Basketball uses the Ball2 sprite, a material of bounciness 0.6
        // and friction 0.15, and mass 5.
        Run("click Ball.Sofer1", "step 1");
        Assert.Equal("Ball: Basketball", Label("Ball.textSofer").text);
        Assert.Same(ball.Ball2, ball.sr.sprite);
        Assert.Equal(Color.white, ball.sr.color);
        Assert.Equal(0.6f, ball.collider.sharedMaterial.bounciness);
        Assert.Equal(0.15f, ball.collider.sharedMaterial.friction);
        Assert.Equal(5f, ball.rb.mass);

        // Three more clicks reach Big Soccer, with mass 64 and scale 0.2; the fifth click overall
        // wraps to Soccer at scale 0.05.
        Run("click Ball.Sofer1", "click Ball.Sofer1", "click Ball.Sofer1", "step 1");
        Assert.Equal("Ball: Big Soccer", Label("Ball.textSofer").text);
        Assert.Equal(64f, ball.rb.mass);
        Assert.Equal(0.2f, ball.transform.localScale.x);
        Run("click Ball.Sofer1", "step 2");
        Assert.Equal("Ball: Soccer", Label("Ball.textSofer").text);
        Assert.Equal(0.05f, ball.transform.localScale.x);
    }

    [Fact]
    public void GoalLimitStaysWithinOneToTwentyOrInfinity()
    {
        Step();
        MATARA matara = Get<MATARA>();
        // Matara01 adds its argument to the limit and clamps it. From the default 7, +1 gives 8,
        // then -20 gives 1 and +30 gives 20.
        Run("click MATARA.Matara01 1", "step 1");
        Assert.Equal("8", Label("MATARA.Goaltext").text);
        Run("click MATARA.Matara01 -20", "step 1");
        Assert.Equal(1, matara.Matara);
        Run("click MATARA.Matara01 30", "step 1");
        Assert.Equal("20", Label("MATARA.Goaltext").text);
        // Infinity stores 999999999 and shows the word; a second press shows 7, not the earlier
        // 20.
        Run("click MATARA.Infinity", "step 1");
        Assert.Equal("Infinity", Label("MATARA.Goaltext").text);
        Assert.Equal(999999999, matara.Matara);
        Run("click MATARA.Infinity", "step 1");
        Assert.Equal("7", Label("MATARA.Goaltext").text);
    }

    [Fact]
    public void MentalityAndStaminaModeReachThePlayersOfTheSide()
    {
        Step();
        Assert.Equal("Economy", Get<Player_L>().StaminaMode);
        Run("click Mentality_L.Mentality1", "click Mentality_R.Mentality0", "step 2");
        Assert.Equal("Attack", Label("PlayerManager.me_L").text);
        Assert.Equal("Defense", Label("PlayerManager.me_R").text);
        // Left players stand at x < 0, right players at x > 0.
        Assert.Equal(0.9f, Get<Player_L>().Boost);
        Assert.Equal(0.9f, Get<Player_L2>().Boost);
        Assert.Equal(1.05f, Get<Player_R>().Boost);

        // From Economy, Stamina1 gives Max (Maximum performance) and then OverMax, and Stamina0
        // gives Lite (Save Energy). The mode reaches both players of the side, Player_L2 and
        // Player_R2 included.
        Run("click Mentality_L.Stamina1", "click Mentality_R.Stamina0", "step 1");
        Assert.Equal("Maximum performance", Label("Mentality_L.StaminaModeText").text);
        Assert.Equal("Save Energy", Label("Mentality_R.StaminaModeText").text);
        Assert.Equal("Max", Get<Player_L2>().StaminaMode);
        Assert.Equal("Lite", Get<Player_R2>().StaminaMode);
        Run("click Mentality_L.Stamina1", "step 1");
        Assert.Equal("OverMax performance", Label("Mentality_L.StaminaModeText").text);
        Assert.Equal("OverMax", Get<Player_L>().StaminaMode);
    }

    [Fact]
    public void KeyboardMovesJumpsShootsAndCharges()
    {
        // Players set up without their first animator start the second one instead.
        Animator[] fallbacks = { Get<Player_L>().anim2, Get<Player_L2>().anim2, Get<Player_R>().anim2, Get<Player_R2>().anim2 };
        Get<Player_L>().anim = null; Get<Player_L2>().anim = null; Get<Player_R>().anim = null; Get<Player_R2>().anim = null;
        foreach (Animator fallback in fallbacks) fallback.enabled = false;
        // Mode 2 is 1 VS 1, so both right players answer to keys, not to the computer.
        KickOff(mode: 2);
        Assert.All(fallbacks, fallback => Assert.True(fallback.enabled));
        // Each entry names a key, the player it drives and the sign of the x change; five held
        // frames must move that player more than 0.05 that way.
        var moves = new[] { ("d", "Player_L", 1), ("g", "Player_L2", -1), ("LeftArrow", "Player_R", -1), ("Keypad6", "Player_R2", 1) };
        foreach ((string key, string player, int direction) in moves)
        {
            float x = Position(player).x;
            Run("hold " + key + " 5", "step 5");
            Assert.True((Position(player).x - x) * direction > 0.05f, key);
        }
        foreach ((string key, string player) in new[] { ("w", "Player_L"), ("y", "Player_L2"), ("UpArrow", "Player_R"), ("Keypad8", "Player_R2") })
        {
            Run("hold " + key + " 1", "step 1");
            Assert.True(GameObject.Find(player).GetComponent<Rigidbody2D>().velocity.y > 5f, key);
        }
        Step();
        Player_L player_L = Get<Player_L>();
        // Moving and jumping must cost stamina, leaving it below 98, and the label shows it
        // rounded to a whole number.
        Assert.True(player_L.StaminaNow < 98f);
        Assert.Equal(player_L.StaminaNow.ToString("0"), Label("Stamina.StaminaL").text);

        // Three rounds of s and DownArrow, two frames each, fill both sides' GoldShot, shown as +.
        for (int i = 0; i < 3; i++) Run("hold s 1", "hold DownArrow 1", "step 2");
        Step();
        Assert.Equal("+", Label("GoldShot.L").text);
        Assert.Equal("+", Label("GoldShot.R").text);

        // Back to kick-off, then run into the ball.
        Run("click GameManager.Back", "step 1", "click GameManager.OK", "step 1");
        // This call only drops earlier output, so the sound check reads just what the run into the
        // ball printed.
        Printed();
        Run("hold d 40", "step 40");
        Assert.True(Get<Ball>().rb.velocity.x > 1f || Position("Ball").x > 1f);
        Assert.Contains("PlayOneShot SOUND.AudioClip", Printed());
    }

    [Fact]
    public void TouchButtonsDriveThePlayersOnAPhone()
    {
        Run("set PlatformManager.Android true", "step 1");
        PlatformManager platform = Get<PlatformManager>();
        Assert.True(platform.LR.active && platform.L.active);
        Assert.False(platform.R.active);
        Assert.True(Get<Button_Manager>().Show_Buttons);

        KickOff(mode: 2);
        // Each touch is held from down to up over the steps in between. Afterwards each player
        // must have moved from its start x, -5 or 5, toward the middle.
        Run("down L2", "step 5", "up L2");
        Assert.True(Position("Player_L").x > -5f);
        Run("down R1", "step 5", "up R1");
        Assert.True(Position("Player_R").x < 5f);
        Run("down L3", "down R3", "step 2", "up L3", "up R3");
        Assert.True(Get<Player_L>().rb.velocity.y > 5f);
        Assert.True(Get<Player_R>().rb.velocity.y > 5f);
        // GoldShot fills from touch too, and ClickS is true only while the touch is down.
        Run("down L5", "step 3", "up L5", "step 1");
        Assert.Equal("+", Label("GoldShot.L").text);
        Run("down L4", "step 1");
        Assert.True(Get<Player_L>().ClickS);
        Run("up L4", "step 1");
        Assert.False(Get<Player_L>().ClickS);
    }

    [Fact]
    public void ComputerChasesTheBallAndJumps()
    {
        // In the default Single Player mode the computer runs Player_R. Within 40 frames it must
        // come left of x 2 from its start near 5 and rise above y 0.5.
        KickOff();
        float lowest = 5f;
        float highest = 0f;
        for (int i = 0; i < 40; i++)
        {
            Step();
            lowest = System.Math.Min(lowest, Position("Player_R").x);
            highest = System.Math.Max(highest, Position("Player_R").y);
        }
        Assert.True(lowest < 2f);
        Assert.True(highest > 0.5f);
        Assert.True(Position("Player_R2").x < 50f);
    }

    [Fact]
    public void BallInTheGoalScoresAndTheLimitEndsTheMatch()
    {
        // A ball placed at x 14 counts for Goll_R; two frames later the score shows 1, and the
        // ball and Player_L are back at kick-off.
        KickOff();
        Get<Ball>().transform.position = new Vector3(14f, -0.5f, -5f);
        Step(2);
        Assert.Equal("1", Label("Goll_R.text").text);
        Assert.Equal(0f, Position("Ball").x);
        Assert.Equal(-5f, Position("Player_L").x);

        // Matara01 -6 takes the limit from 7 to 1, so the next goal ends the match with YOU WIN!,
        // the panel at 500 and the score back at 0.
        Run("click MATARA.Matara01 -6", "step 1");
        Get<Ball>().transform.position = new Vector3(14f, -0.5f, -5f);
        Step();
        Assert.Equal("YOU WIN!", Label("GameManager.text1").text);
        Assert.Equal(500f, Get<MIKUM>().MIKUM_P_Y);
        Assert.Equal(0f, Get<Goll_R>().Sofer_Goll);
    }

    [Fact]
    public void SoundVolumeKeysWhistleAndMusicFromTheClipboard()
    {
        Step();
        SOUND sound = Get<SOUND>();
        // The asserts imply steps of 0.1 from 0.2. One = press gives 0.3, with the loop source at
        // 0.7 of it, 0.21. Eleven presses cap the volume at 1, and twelve - presses floor it at 0.
        Run("hold = 1", "step 2");
        Assert.Equal(0.3f, sound.audioSource.volume, 4);
        Assert.Equal(0.21f, sound.audioSource3LOOP.volume, 4);
        for (int i = 0; i < 10; i++) Run("hold = 1", "step 2");
        Assert.Equal(1f, sound.audioSource2.volume);
        for (int i = 0; i < 12; i++) Run("hold - 1", "step 2");
        Assert.Equal(0f, sound.Vol);

        Run("hold = 1", "step 2");
        KickOff();
        Assert.Contains("PlayOneShot SOUND.RRRRR volume 0.1", Printed());
        // ChangeMusic copies the clipboard URL into Music.url and mutes the loop source.
        Run("clipboard http://localhost/music.mp4", "click SOUND.ChangeMusic", "step 1");
        Assert.Equal("http://localhost/music.mp4", sound.Music.url);
        Assert.Equal(0f, sound.audioSource3LOOP.volume);
    }

    [Fact]
    public void LogoSpinsAndCyclesColourWhileDecorationBobs()
    {
        // Ten frames bob ANIM to y 0.1. By frame 25 the logo has turned 25 degrees, and its colour
        // cycle is at MATZAV 2, with red at 0 and green above 0. By frame 60 ANIM sits between 0.3
        // and 0.5.
        Step(10);
        Assert.Equal(0.1f, Position("ANIM").y, 3);
        Step(15);
        LOGO logo = Get<LOGO>();
        Assert.Equal(25f, logo.transform.eulerAngles.z);
        Assert.Equal(2f, logo.MATZAV);
        Assert.Equal(0f, logo.sr.color.r);
        Assert.True(logo.sr.color.g > 0f);
        Step(35);
        Assert.InRange(Position("ANIM").y, 0.3f, 0.5f);

        All_Player look = Get<PlayerManager>().all_Player_L;
        Assert.Equal(Color.black, look.sr1.color);
        Assert.Equal(Color.white, look.sr2.color);
        Assert.Equal(Color.cyan, look.sr3.color);
    }

    [Fact]
    public void LinkButtonOpensTheUrl()
    {
        Run("click OpenLinks.OpenLink https://example.org/page");
        Assert.Contains("OpenURL https://example.org/page", Printed());
    }

    [Fact]
    public void AdsLoadAtStartAndShowOnRequestAndOnForeground()
    {
        // Both ads load in the first frame. Each ShowAd click and each return to the foreground
        // must show one again, while going to the background shows none.
        Step();
        string start = Printed();
        Assert.Contains("Interstitial ad loaded", start);
        Assert.Contains("App open ad loaded", start);
        Run("click ADS_M.ShowAd");
        Assert.Contains("Interstitial ad shown", Printed());
        Run("click ADS_M.ShowAd");
        Assert.Contains("Interstitial ad shown", Printed());
        Run("app background");
        Assert.DoesNotContain("App open ad shown", Printed());
        Run("app foreground");
        Assert.Contains("App open ad shown", Printed());
        Run("app foreground");
        Assert.Contains("App open ad shown", Printed());
    }

    [Fact]
    public void PresetHelperFillsItsFieldsOnlyWhenSetToZero()
    {
        // Num_P alone leaves the label empty; only setting Num_C to 0 fills the label and stats,
        // such as Agility 95 and uniforms_Color 11.
        Run("set HelpForDev.Num_P 37", "step 1");
        Assert.Equal("", Label("HelpForDev.P").text);
        Run("set HelpForDev.Num_C 0", "step 1");
        HelpForDev help = Get<HelpForDev>();
        Assert.Equal("Messi", Label("HelpForDev.P").text);
        Assert.Equal(95f, help.Agility);
        Assert.Equal(11f, help.uniforms_Color);
    }
}
