/*
 * Checks three kinds of kick in the football scene. Each test lets the arrow and the goalkeeper
 * move until a condition on them holds, presses Space for one frame, and then checks what happens
 * to the ball and the score.
 */
using System;
using UnityEngine;
using Xunit;

public class FootballTests : SceneTest
{
    static readonly Vector3 spot = new Vector3(0, 0.5f, 0);

    // Waits until the arrow's aim and the goalkeeper's x suit the shot, then kicks.
    void KickWhen(Func<float, float, bool> aimAndKeeper)
    {
        Load("Football");
        // Polls for up to 3000 frames (60 s). The frame after that must print the kick sound while
        // Space is held.
        for (int i = 0; i < 3000 && !aimAndKeeper(Find("Arrow").rotation.y, Find("Goalkeeper").position.x); i++)
            Engine.Frame();
        Assert.True(RunUntil("KickSound plays", 1, KeyCode.Space));
    }

    [Fact]
    public void StraightKickPastTheGoalkeeperScoresAndSpaceGoesBackToTheRoundabout()
    {
        // The goalkeeper must be more than 1.75 from the centre, near its limit of 2, so that a
        // straight kick passes it.
        KickWhen((aim, keeper) => Math.Abs(aim) < 0.01f && Math.Abs(keeper) > 1.75f);
        Assert.True(RunUntil("Dialogue shown", 50));
        Assert.Contains("GoalCounter: 1/5", Log);
        Engine.Frame();
        Assert.True(RunUntil("scene Roundabout", 1, KeyCode.Space));
    }

    [Fact]
    public void WideKickPutsTheBallBackOnTheSpotReadyToKickAgain()
    {
        // This waits for an aim near the 0.2 maximum set in Scenes, which sends the ball wide.
        KickWhen((aim, keeper) => aim > 0.19f);
        Run(30);
        Assert.Equal(spot, Find("Ball").position);
        Assert.True(RunUntil("KickSound plays", 1, KeyCode.Space));
        Assert.DoesNotContain("Dialogue shown", Log);
    }

    [Fact]
    public void KickIntoTheGoalkeeperBouncesBackAndFallsBackOnTheSpot()
    {
        // With the keeper within 0.6 of the centre, its 0.75 radius plus the ball's 0.5 lie across
        // the ball's straight path.
        KickWhen((aim, keeper) => Math.Abs(aim) < 0.01f && Math.Abs(keeper) < 0.6f);
        Run(20);
        Vector3 velocity = Find("Ball").GetComponent<Rigidbody>().velocity;
        // The test expects the bounce to send the ball back toward the spot and upward.
        Assert.True(velocity.z < 0 && velocity.y > 0);
        Run(400);
        Assert.Equal(spot, Find("Ball").position);
    }
}
