/*
 * Plays the cat chase through the engine. The first test steers the kid onto the cat and checks
 * the catch, the cat freezing, R releasing it and Space going back. The second holds the kid
 * against a corner of the yard and checks when the instructions hide.
 */
using UnityEngine;
using Xunit;

public class CatChaseTests : SceneTest
{
    [Fact]
    public void KidChasingTheCatCatchesItAndSpaceGoesBackToTheRoundabout()
    {
        Load("CatChase");
        // Each frame the kid is steered by the sign of its gap to the cat, for at most 1500 frames
        // (30 s).
        for (int i = 0; i < 1500 && !Log.Contains("Dialogue shown"); i++)
        {
            Vector3 gap = Find("Cat").position - Find("Kid").position;
            Engine.Frame(gap.x > 0 ? KeyCode.RightArrow : KeyCode.LeftArrow, gap.z > 0 ? KeyCode.UpArrow : KeyCode.DownArrow);
        }
        AssertInOrder("Dialogue shown", "CatCaught plays");
        Vector3 caught = Find("Cat").position;
        // The test expects a caught cat to stay where it was caught.
        Run(10);
        Assert.Equal(caught, Find("Cat").position);

        // R lets the caught cat walk again.
        Engine.Frame(KeyCode.R);
        Run(10);
        Assert.NotEqual(caught, Find("Cat").position);

        Assert.True(RunUntil("scene Roundabout", 1, KeyCode.Space));
    }

    [Fact]
    public void KidStopsAtTheEdgeOfTheYardAndTheInstructionsHideAfterAWhile()
    {
        Load("CatChase");
        // 85 frames make 1.7 s and the instructions must still show then; they must hide within 5
        // more frames.
        Assert.False(RunUntil("Instructions hidden", 85, KeyCode.LeftArrow, KeyCode.DownArrow));
        Assert.True(RunUntil("Instructions hidden", 5, KeyCode.LeftArrow, KeyCode.DownArrow));
        // The test expects the kid to stop where its 0.5 radius meets the wall surface at 5.5.
        Assert.Equal(new Vector3(-5, 0, -5), Find("Kid").position);
    }
}
