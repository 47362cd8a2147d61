/*
 * Checks the menu and the roundabout scene. The saved RoundaboutEntryNumber that Load sets decides
 * which visit each test plays: the first visit tells the story and leads to CatChase, the second
 * leads to Football, and entry 3 ends the game.
 */
using UnityEngine;
using Xunit;

public class RoundaboutTests : SceneTest
{
    [Fact]
    public void StartGameClickLoadsRoundaboutOnItsFirstVisitAndQuitGameQuits()
    {
        // The main menu is loaded with entry 2, yet the test expects the dad's story to play.
        Load("MainMenuScene", 2);
        Engine.Frame();
        Find("Menu").gameObject.SendMessage("StartGame");
        Assert.True(RunUntil("DadSound plays", 2));
        Assert.Contains("scene Roundabout", Log);

        Engine.Load("MainMenuScene");
        Find("Menu").gameObject.SendMessage("QuitGame");
        Assert.True(Engine.Quit);
    }

    [Fact]
    public void FirstVisitTellsTheStoryThenStopsFacingAKidAndLoadsCatChase()
    {
        Load("Roundabout");
        Assert.True(RunUntil("Kid1Speech plays"));
        // Stopping within 2 degrees of a multiple of 90 means the roundabout faces one of the
        // kids.
        Assert.True(Find("Roundabout").localEulerAngles.y % 90 < 2f);
        Assert.True(RunUntil("CatChase", 100));
        AssertInOrder("DadSound plays", "DadBubble hidden", "QuestionSound plays", "QuestionBubble shown",
            "QuestionBubble hidden", "Kid1Speech plays", "Kid1Bubble shown", "CatChase");
        // The test expects the visit count to be raised from 0 to 1 on the way out.
        Assert.Equal(1, PlayerPrefs.GetInt("RoundaboutEntryNumber"));
    }

    [Fact]
    public void LaterVisitsStartTurnedAndEndTheGameWhenAllArePlayed()
    {
        Load("Roundabout", 1);
        Engine.Frame();
        // Turned 90 degrees, then one frame's spin at 360 degrees a second.
        Assert.InRange(Find("Roundabout").localEulerAngles.y, 97.1f, 97.3f);
        Assert.True(RunUntil("Football"));
        AssertInOrder("Kid2Speech plays", "Kid2Bubble shown", "Football");
        Assert.DoesNotContain("DadSound", Log);

        // Entry 3 comes after all three levels, so the test expects the game to end and the main
        // menu to load.
        Load("Roundabout", 3);
        Engine.Frame();
        AssertInOrder("END GAME", "scene MainMenuScene");
    }
}
