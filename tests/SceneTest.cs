using System;
using System.IO;
using TMPro;
using UnityEngine.UI;
using Xunit;

// The engine's state is static (active scene, PlayerPrefs, data folder), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the program on a fresh temporary data folder and drives it with typed commands.
/// </summary>
public abstract class SceneTest : IDisposable
{
    protected readonly string dataFolder = Directory.CreateTempSubdirectory().FullName;
    protected readonly StringWriter output = new StringWriter();
    protected readonly SceneRunner runner;

    protected SceneTest()
    {
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", dataFolder);
        runner = new SceneRunner(output);
    }

    public void Dispose()
    {
        Directory.Delete(dataFolder, true);
    }

    protected Entry_results Sheet
    {
        get { return runner.Find<Entry_results>(); }
    }

    protected void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            runner.Execute(command);
            Assert.DoesNotContain("Error:", output.ToString());
        }
    }

    protected static string Label(Button button)
    {
        return button.GetComponentInChildren<TMP_Text>().text;
    }

    /// <summary>
    /// Opens a value's panel from the sheet, types the value and confirms it.
    /// </summary>
    protected void Enter(string change, int index, string panel, string value)
    {
        Run("Entry_results " + change + " " + index, panel + " inputField = " + value, panel + " Value_change_ok");
    }

    /// <summary>
    /// On a new sheet, names the players and scores 0 everywhere but the tokens, which then are the
    /// totals; then finishes the game.
    /// </summary>
    protected void PlayGame(string[] names, int[] totals)
    {
        Run("AppManager BackToAppMenu", "AppManager NewGame");
        for (int player = 1; player <= 4; player++)
        {
            Enter("Change_name", player, "PanelChangeName", names[player - 1]);
            Enter("Change_cone_value", player, "PanelConeValue", totals[player - 1].ToString());
        }
        for (int index = 1; index <= 20; index++)
        {
            Enter("Change_animal_value", index, "PanelAnimalValue", "0");
        }
        for (int index = 1; index <= 40; index++)
        {
            Enter("Change_biom_value", index, "PanelBiomValue", "0");
        }
        Run("Entry_results FinnishGame");
    }
}
