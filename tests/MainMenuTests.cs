/*
 * Drives the main menu through the runner. Setup keeps the saved read-only flag and game number
 * and turns the screen to portrait, and BackToAppMenu resets both to 0. NewGame opens a blank
 * sheet, PlayeadGames opens the list of saves, and EndGame ends the command loop.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MainMenuTests : SceneTest
{
    [Fact]
    public void MenuSwitchesScenesResetsReadOnlyOnlyOnTheMenuAndEnds()
    {
        // Set away from Portrait first, so the check after Setup shows that Setup changed it.
        Screen.orientation = ScreenOrientation.AutoRotation;
        AppManager appManager = runner.Find<AppManager>();
        appManager.SavePrefsReadOnly(1);
        appManager.SavePrefsGameToRead(5);

        Run("AppManager Setup");
        Assert.Equal("Setup", SceneManager.GetActiveScene().name);
        Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);
        Assert.Equal(1, runner.Find<AppManager>().LoadPrefsReadOnly());
        Assert.Equal(5, runner.Find<AppManager>().LoadPrefsGameToRead());

        Run("AppManager BackToAppMenu");
        Assert.Equal(0, runner.Find<AppManager>().LoadPrefsReadOnly());
        Assert.Equal(0, runner.Find<AppManager>().LoadPrefsGameToRead());

        Run("AppManager NewGame");
        Assert.Equal("0", Sheet.txt_sum_01.text);
        Run("AppManager PlayeadGames");
        Assert.NotNull(runner.Find<GameReviews>());

        // EndGame quits, so Run stops before it reads NewGame, and the scene stays PlayedGames.
        runner.Run(new StringReader("AppManager EndGame\nAppManager NewGame\n"));
        Assert.Equal("PlayedGames", SceneManager.GetActiveScene().name);
    }
}
