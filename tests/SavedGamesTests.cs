/*
 * Tests saving and reopening finished games. Two games are played with distinct names and points.
 * The tests then check the numbered files in Saves, loading a game by its typed number, the
 * PlayedGames list with one row per file, and reopening a row as a read-only sheet. They also
 * check the text round trip of a Game built in memory and the number given to a new save.
 */
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;
using Xunit;

public class SavedGamesTests : SceneTest
{
    /// <summary>
    /// The two name sets share no name, so each saved game can be told apart by its nicknames.
    /// </summary>
    private static readonly string[] FirstNames = { "Ann", "Bob", "Cyd", "Dan" };
    private static readonly string[] SecondNames = { "Eve", "Fay", "Gus", "Hal" };

    private void PlayTwoGames()
    {
        // Player k scores 10 + k in the first game and 20 + k in the second, so a total alone
        // tells which player and which game it came from.
        PlayGame(FirstNames, new[] { 11, 12, 13, 14 });
        PlayGame(SecondNames, new[] { 21, 22, 23, 24 });
    }

    [Fact]
    public void FinishedGamesAreSavedAsNumberedFilesWithNicknamesAndPoints()
    {
        PlayTwoGames();
        // Games are numbered in the order they were played, so the first game played is in Game_1
        // and the second in Game_2.
        string[] first = File.ReadAllLines(Path.Combine(dataFolder, "Saves", "Game_1.txt"));
        string[] second = File.ReadAllLines(Path.Combine(dataFolder, "Saves", "Game_2.txt"));
        // Each player's block of 29 lines starts at line 5; its nickname is its 8th line, its total its 28th.
        Assert.Equal("GAME 1", first[0]);
        // Player 2's block starts at 5 + 29 = 34, so that player's nickname is at 34 + 7 = 41 and
        // the total at 34 + 27 = 61.
        Assert.Equal(new[] { "Ann", "Bob", "Cyd", "Dan" }, new[] { first[12], first[41], first[70], first[99] });
        Assert.Equal(new[] { "11", "12", "13", "14" }, new[] { first[32], first[61], first[90], first[119] });
        Assert.Equal(new[] { "Eve", "Hal" }, new[] { second[12], second[99] });
        Assert.Equal("24", second[119]);
        // Once a game is saved, the finish button stays hidden.
        Assert.False(Sheet.btn_finnish.gameObject.activeSelf);
    }

    [Fact]
    public void LoadValuesOpensTheGameWhoseNumberWasTyped()
    {
        PlayTwoGames();
        Run("AppManager BackToAppMenu", "AppManager NewGame", "Entry_results inputField_numberOfGame = 1", "Entry_results Load_values");
        // Player 2 scored 12 in game 1, and those points come back as cone tokens with water at 0,
        // so the sum is 12.
        Assert.Equal("Bob", Label(Sheet.btn_name_02));
        Assert.Equal("12", Label(Sheet.btn_cone_02));
        Assert.Equal("0", Label(Sheet.btn_water_02_plus));
        Assert.Equal("12", Sheet.txt_sum_02.text);

        // No Game_5 exists, so the sheet keeps the names of game 1.
        Run("Entry_results inputField_numberOfGame = 5", "Entry_results Load_values");
        Assert.Equal("Bob", Label(Sheet.btn_name_02));
    }

    [Fact]
    public void PlayedGamesListsOneRowPerSave()
    {
        PlayTwoGames();
        Run("AppManager PlayeadGames");
        // Row order is not assumed, so the rows are matched by their game label with Single and
        // Contains.
        gamePlayed_item[] rows = { runner.Find<gamePlayed_item>(1), runner.Find<gamePlayed_item>(2) };
        gamePlayed_item second = rows.Single(r => r.gameNumber.text == "Game 2");
        Assert.Contains(rows, r => r.gameNumber.text == "Game 1");
        Assert.Equal(new[] { "Eve", "Fay", "Gus", "Hal" }, new[] { second.player01.text, second.player02.text, second.player03.text, second.player04.text });
        Assert.Equal(new[] { "21", "22", "23", "24" }, new[] { second.points01.text, second.points02.text, second.points03.text, second.points04.text });
        // Only two saves exist, so there is no third active row, and Find throws.
        Assert.Throws<System.ArgumentException>(() => runner.Find<gamePlayed_item>(3));
    }

    [Fact]
    public void RowReopensItsGameReadOnlyAndBackReturnsToTheList()
    {
        PlayTwoGames();
        Run("AppManager PlayeadGames");
        // Picks whichever row shows Game 1, because the list's order is not fixed here.
        int row = runner.Find<gamePlayed_item>(1).gameNumber.text == "Game 1" ? 1 : 2;
        Run("gamePlayed_item#" + row + " LoadGame");
        Assert.Equal("Kaskadia_game", SceneManager.GetActiveScene().name);
        Assert.Equal("Dan", Label(Sheet.btn_name_04));
        // Game 1 scored only cones, so fox reads 0.
        Assert.Equal("0", Label(Sheet.btn_fox_04));
        Assert.Equal("14", Sheet.txt_sum_04.text);
        // A reopened game is read-only, so it offers no finish button.
        Assert.False(Sheet.btn_finnish.gameObject.activeSelf);

        // Opened from the list, the back command returns to the list.
        Run("Entry_results ShowPanelBack");
        Assert.Equal("PlayedGames", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void GameTextReadsBackWithTheSameNicknamesAndPoints()
    {
        Game game = new Game();
        for (int i = 0; i < 4; i++)
        {
            Player player = new Player();
            player.SetNickname(FirstNames[i]);
            GamePlayed gamePlayed = new GamePlayed();
            // Player i gets i + 3 salmon, i wood, 2 water-plus and 1 cone; for i = 1 the total is
            // 4 + 1 + 2 + 1 = 8.
            gamePlayed.SetSalmonPoints(i + 3);
            gamePlayed.SetWoodPoints(i);
            gamePlayed.SetWaterPlusPoints(2);
            gamePlayed.SetConePoints(1);
            gamePlayed.CalculateGameDurationInMinutes();
            // AddGamePlayed sets the entry's player, which is how the nickname reaches the saved
            // text.
            player.AddGamePlayed(gamePlayed);
            game.AddGamePlayed(gamePlayed);
        }
        game.CalculateGameDurationInMinutes();
        // Written as game 7 and split on "\r\n" into lines, then parsed back into a new Game.
        Game loaded = game.GetGameFromString(game.CreateGameString(7).Split("\r\n"));
        Assert.Equal(7, loaded.GetGameNumber());
        Assert.Equal(new[] { game.GetDateStart(), game.GetTimeStart(), game.GetDateEnd(), game.GetTimeEnd() },
            new[] { loaded.GetDateStart(), loaded.GetTimeStart(), loaded.GetDateEnd(), loaded.GetTimeEnd() });
        for (int i = 0; i < 4; i++)
        {
            GamePlayed gamePlayed = loaded.GetGamePlayed()[i];
            Assert.Equal(FirstNames[i], gamePlayed.GetPlayer().GetNickname());
            Assert.Equal(i + 3, gamePlayed.GetSalmonPoints());
            Assert.Equal(2, gamePlayed.GetWaterPlusPoints());
            Assert.Equal(i + 3 + i + 2 + 1, gamePlayed.GetTotalPoints());
            GamePlayed saved = game.GetGamePlayed()[i];
            // Each entry's own dates and times must also survive the round trip.
            Assert.Equal(new[] { saved.GetDateStart(), saved.GetTimeStart(), saved.GetDateEnd(), saved.GetTimeEnd() },
                new[] { gamePlayed.GetDateStart(), gamePlayed.GetTimeStart(), gamePlayed.GetDateEnd(), gamePlayed.GetTimeEnd() });
        }
    }

    [Fact]
    public void SaveNumbersTheGameAfterTheHighestSave()
    {
        // Game_3 sorts after Game_12 as text, so getting 13 shows the highest save is found by
        // number and not by name or by count.
        Directory.CreateDirectory(Path.Combine(dataFolder, "Saves"));
        File.WriteAllText(Path.Combine(dataFolder, "Saves", "Game_12.txt"), "");
        File.WriteAllText(Path.Combine(dataFolder, "Saves", "Game_3.txt"), "");
        // A game with no players is still written to a new numbered file.
        new Game().Save();
        Assert.True(File.Exists(Path.Combine(dataFolder, "Saves", "Game_13.txt")));
    }
}
