/*
 * Each test sets up a state through commands or direct field writes and checks one rule. The
 * theory rows are worked cases, such as a stamina level against the strength factor or a team
 * number against card colours.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules the jobs rest on: index wraps, stamina tiers, card tiers, the match result by mode,
/// the jump and the shot.
/// </summary>
public class RuleTests : Game
{
    [Fact]
    public void TeamMentalityAndStaminaIndexesWrapAtBothEnds()
    {
        // From 50, one Num_P_L1 click must wrap round to Argentina. Two backward clicks wrap the
        // mentality to Attack and take the stamina mode from Economy past Lite to OverMax, and one
        // forward click wraps each of them back.
        Run("set PlayerManager.Num_P_L 50", "click PlayerManager.Num_P_L1", "step 1");
        Assert.Equal("Argentina", Label("PlayerManager.P_L").text);
        Run("click Mentality_L.Mentality0", "click Mentality_L.Mentality0", "click Mentality_L.Stamina0", "click Mentality_L.Stamina0", "step 2");
        Assert.Equal("Attack", Label("PlayerManager.me_L").text);
        Assert.Equal("OverMax", Get<Player_L>().StaminaMode);
        Run("click Mentality_L.Mentality1", "click Mentality_L.Stamina1", "step 2");
        Assert.Equal("Defense", Label("PlayerManager.me_L").text);
        Assert.Equal("Lite", Get<Player_L>().StaminaMode);
    }

    [Theory]
    [InlineData(0, 60f, 0.7f, "black")]
    [InlineData(0, 40f, 0.5f, "black")]
    [InlineData(0, 80f, 0.8007f, "yellow")]
    [InlineData(-1, 96f, 1f, "white")]
    [InlineData(-1, 90f, 0.7659f, "white")]
    [InlineData(1, 100f, 1.2008f, "white")]
    public void StaminaSetsTheStrengthFactorAndTheLabelColour(int staminaClicks, float stamina, float factor, string colour)
    {
        Step();
        // A positive count clicks Stamina1 and a negative one clicks Stamina0, so from Economy -1
        // is Lite and 1 is Max. One frame after StaminaNow is set, BITZUIM must match to 3
        // decimals, for example 0.7 at 60 in Economy.
        for (int i = 0; i < staminaClicks; i++) Run("click Mentality_L.Stamina1");
        for (int i = 0; i > staminaClicks; i--) Run("click Mentality_L.Stamina0");
        Run("step 1", "set Player_L.StaminaNow " + stamina, "step 1");
        Assert.Equal(factor, Get<Player_L>().BITZUIM, 3);
        Color expected = colour == "black" ? Color.black : colour == "yellow" ? Color.yellow : Color.white;
        Assert.Equal(expected, Label("Stamina.StaminaL").color);
    }

    [Theory]
    [InlineData(1, "GOLD", "yellow")]
    [InlineData(8, "GOLD", "cyan")]
    [InlineData(40, "Silver", "white")]
    [InlineData(36, "Bronze", "white")]
    public void CardColourFollowsLevelAndStatColourFollowsItsTier(int team, string card, string statColour)
    {
        // Teams 1 and 8 both get a GOLD card but yellow and cyan stats, so the stat colour is set
        // apart from the card colour.
        Run("set PlayerManager.Num_P_L " + team, "step 2");
        CardDesign design = Get<CardDesign>();
        Color expectedCard = card == "GOLD" ? design.GOLD : card == "Silver" ? design.Silver : design.Bronze;
        Assert.Equal(expectedCard, design.srL.color);
        Color expectedStat = statColour == "yellow" ? Color.yellow : statColour == "cyan" ? Color.cyan : Color.white;
        Assert.Equal(expectedStat, design.PAC_L.color);
    }

    [Theory]
    [InlineData(1, "Goll_R", "YOU WIN!")]
    [InlineData(1, "Goll_L", "YOU LOST")]
    [InlineData(2, "Goll_R", "Argentina WIN!")]
    [InlineData(2, "Goll_L", "France WIN!")]
    [InlineData(3, "Goll_R", "YOU WIN!")]
    [InlineData(3, "Goll_L", "YOU LOST!")]
    [InlineData(4, "Goll_R", "Argentina WIN!")]
    [InlineData(4, "Goll_L", "France WIN!")]
    public void ReachingTheLimitWritesTheResultOfTheMode(int mode, string goal, string result)
    {
        // The six goals set here plus the one scored reach the default limit of 7. Modes 1 and 3,
        // against the computer, give YOU WIN or a loss text, while modes 2 and 4 name the winning
        // side.
        KickOff(mode);
        Run("set " + goal + ".Sofer_Goll 6");
        Get<Ball>().transform.position = new Vector3(Position(goal).x, -0.5f, -5f);
        Step();
        Assert.Equal(result, Label("GameManager.text1").text);
        Assert.Equal(500f, Get<MIKUM>().MIKUM_P_Y);
    }

    [Fact]
    public void JumpWorksOnlyFromTheGround()
    {
        KickOff(mode: 2);
        // After the first frame with w held, five more held frames may change the vertical speed
        // only by gravity, 5 × -9.81 × deltaTime, and stamina by less than 1, so no jump starts in
        // the air.
        Run("hold w 1", "step 1");
        Player_L player = Get<Player_L>();
        float rising = player.rb.velocity.y;
        float stamina = player.StaminaNow;
        Run("hold w 5", "step 5");
        Assert.Equal(rising + 5 * -9.81f * Time.deltaTime, player.rb.velocity.y, 3);
        Assert.True(player.StaminaNow > stamina - 1f);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void HoldingTheShotButtonStopsTheShotOnContact(bool android)
    {
        Run("set PlatformManager.Android " + android);
        KickOff(mode: 2);
        Step(30);
        Get<Ball>().rb.velocity = new Vector2(0f, 0f);
        Run(android ? "down L4" : "hold s 45", android ? "down L2" : "hold d 45", "step 45");
        Assert.True(Position("Player_L").x > Position("Ball").x);
        Assert.Equal(0f, Get<Ball>().rb.velocity.x, 3);
    }

    [Theory]
    [InlineData(3, 1, 2)]
    [InlineData(1, 3, 1)]
    public void RightPlayerDribblePullFollowsItsOwnPlayStyle(int rightTeam, int leftTeam, int pulls)
    {
        Run("set PlayerManager.Num_P_R " + rightTeam, "set PlayerManager.Num_P_L " + leftTeam, "step 2");
        Ball ball = Get<Ball>();
        Player_R player = Get<Player_R>();
        // Teams 3 and 1 swap sides between rows, so the pull count follows the right player's own
        // team. With P_BallControl 5, two pulls give 1 + 2 × 5 / 50 = 1.2.
        player.transform.position = new Vector3(1f, 0f, -5f);
        player.rb.velocity = new Vector2(1f, 0f);
        ball.rb.velocity = new Vector2(1f, 0f);
        ball.Control();
        Assert.Equal(1f + pulls * 1f / 50f * player.P_BallControl, ball.rb.velocity.x, 4);
    }
}
