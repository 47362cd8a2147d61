/*
 * Checks the globe's pin game. A press of Space with the target under the pin wins. A press
 * anywhere else holds the globe still until the shared 2-second timer runs out, then puts the pin
 * back in the hand.
 */
using UnityEngine;
using Xunit;

public class GlobeTests : SceneTest
{
    [Fact]
    public void SpaceWithTheTargetUnderThePinWinsAndSpaceGoesBackToTheMainMenu()
    {
        Load("Globe");
        // The loop stops once the target is within 0.15 of the pin, well inside their combined
        // radius of 0.4.
        for (int i = 0; i < 200 && (Find("Target").position - Find("GlobePin").position).magnitude > 0.15f; i++)
            Engine.Frame();
        Engine.Frame(KeyCode.Space);
        Assert.True(RunUntil("Dialogue shown", 2));
        Assert.True(RunUntil("scene MainMenuScene", 1, KeyCode.Space));
    }

    [Fact]
    public void SpaceElsewherePutsThePinInTheGlobeUntilTheCountdownEnds()
    {
        Load("Globe");
        Run(5);
        Engine.Frame(KeyCode.Space);
        AssertInOrder("GlobePin visible", "HandPin invisible");
        float stopped = Find("Globe").rotation.eulerAngles.y;
        // 95 frames make 1.9 s, just short of the 2 s timer, and the next 10 frames cover the
        // rest.
        Assert.False(RunUntil("HandPin visible", 95));
        Assert.Equal(stopped, Find("Globe").rotation.eulerAngles.y);

        Assert.True(RunUntil("HandPin visible", 10));
        AssertInOrder("GlobeSound plays", "GlobePin visible", "GlobeSound plays", "GlobePin invisible");
        Run(5);
        Assert.NotEqual(stopped, Find("Globe").rotation.eulerAngles.y);
        Assert.DoesNotContain("Dialogue shown", Log);
    }
}
