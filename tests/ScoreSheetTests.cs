/*
 * Drives the score sheet with typed commands and checks what its buttons, texts and panels show
 * afterwards. Each test starts on a new game opened by the constructor, fills values through their
 * panels with Enter, and reads them back through Sheet and Label. Sums are checked per player
 * column, and finishing a game is checked against the save file in the temporary data folder.
 */
using System.IO;
using TMPro;
using UnityEngine.UI;
using Xunit;

public class ScoreSheetTests : SceneTest
{
    /// <summary>
    /// Runs after the base constructor has pointed the data path at a fresh folder, so each test
    /// starts on an empty sheet with no earlier games stored.
    /// </summary>
    public ScoreSheetTests()
    {
        Run("AppManager NewGame");
    }

    [Fact]
    public void TypedNameLandsOnItsButtonAndAFinishedGameOffersItsNames()
    {
        Run("Entry_results Change_name 1");
        PanelChangeName panel = runner.Find<PanelChangeName>();
        // With no finished game in the fresh data folder, the saved-name buttons stay hidden.
        Assert.False(panel.btn_saved_name_01.gameObject.activeSelf);
        Run("PanelChangeName inputField = Ann", "PanelChangeName Value_change_ok");
        Assert.Equal("Ann", Label(Sheet.btn_name_01));
        Assert.False(panel.gameObject.activeSelf);

        // Finishing a game stores its names, and the next new game's name panel offers them: the
        // second saved button carries Bob, so Name_choose 2 copies Bob into player 3's name.
        PlayGame(new[] { "Ann", "Bob", "Cyd", "Dan" }, new[] { 1, 2, 3, 4 });
        Run("AppManager BackToAppMenu", "AppManager NewGame", "Entry_results Change_name 3");
        panel = runner.Find<PanelChangeName>();
        Assert.Equal("Bob", Label(panel.btn_saved_name_02));
        Assert.True(panel.btn_saved_name_04.gameObject.activeSelf);
        Run("PanelChangeName Name_choose 2", "PanelChangeName Value_change_ok");
        Assert.Equal("Bob", Label(Sheet.btn_name_03));
    }

    [Fact]
    public void AnimalValueLandsOnItsButtonAndTheSumsFollow()
    {
        // Animal indexes run four to an animal, one per player, so index 10 is the third animal
        // (salmon) of player 2; player 1's sum stays 0.
        Enter("Change_animal_value", 10, "PanelAnimalValue", "7");
        Assert.Equal("7", Label(Sheet.btn_salmon_02));
        Assert.Equal("7", Sheet.txt_animals_02.text);
        Assert.Equal("7", Sheet.txt_sum_02.text);
        Assert.Equal("0", Sheet.txt_sum_01.text);
    }

    [Fact]
    public void HabitatValueAndItsPlusValueCountInTheHabitatSum()
    {
        // Habitat indexes come in base and plus pairs per player: 11 is player 2's wood base and
        // 12 its plus value, and 4 + 2 = 6 fills both the habitat sum and the total.
        Enter("Change_biom_value", 11, "PanelBiomValue", "4");
        Enter("Change_biom_value", 12, "PanelBiomValue", "2");
        Assert.Equal("4", Label(Sheet.btn_wood_02));
        Assert.Equal("2", Label(Sheet.btn_wood_02_plus));
        Assert.Equal("6", Sheet.txt_biom_02.text);
        Assert.Equal("6", Sheet.txt_sum_02.text);
    }

    [Fact]
    public void TokenValueLandsOnItsButtonAndInTheTotal()
    {
        // Animal index 3 is player 3's first animal, so the total is 5 animals + 2 tokens = 7, and
        // confirming the token closes its panel.
        Enter("Change_animal_value", 3, "PanelAnimalValue", "5");
        Enter("Change_cone_value", 3, "PanelConeValue", "2");
        Assert.Equal("2", Label(Sheet.btn_cone_03));
        Assert.Equal("7", Sheet.txt_sum_03.text);
        Assert.False(runner.Find<Entry_results>().Panel_cone_value.gameObject.activeSelf);
    }

    [Fact]
    public void TextThatDoesNotParseCountsAsZero()
    {
        Enter("Change_animal_value", 1, "PanelAnimalValue", "4");
        // The button shows the text as typed, but "x" adds nothing, so player 1's sums stay at the
        // 4 entered before.
        Enter("Change_animal_value", 5, "PanelAnimalValue", "x");
        Assert.Equal("x", Label(Sheet.btn_wapity_01));
        Assert.Equal("4", Sheet.txt_animals_01.text);
        Assert.Equal("4", Sheet.txt_sum_01.text);
    }

    [Fact]
    public void RandomValuesStayInTheirRangesAndDefaultValuesClearThem()
    {
        // Only player 4's column is checked: each animal value must lie in 0..19, each habitat
        // base in 0..9, each plus value and the token count in 0..2, and the three sum texts must
        // equal sums recomputed from the button labels.
        Run("Entry_results Random_values");
        Entry_results sheet = Sheet;
        Button[] animals = { sheet.btn_grizzly_04, sheet.btn_wapity_04, sheet.btn_salmon_04, sheet.btn_buzzard_04, sheet.btn_fox_04 };
        Button[] bases = { sheet.btn_mountain_04, sheet.btn_wood_04, sheet.btn_savana_04, sheet.btn_grass_04, sheet.btn_water_04 };
        Button[] pluses = { sheet.btn_mountain_04_plus, sheet.btn_wood_04_plus, sheet.btn_savana_04_plus, sheet.btn_grass_04_plus, sheet.btn_water_04_plus };
        int animalSum = 0;
        int habitatSum = 0;
        for (int i = 0; i < 5; i++)
        {
            Assert.InRange(int.Parse(Label(animals[i])), 0, 19);
            Assert.InRange(int.Parse(Label(bases[i])), 0, 9);
            Assert.InRange(int.Parse(Label(pluses[i])), 0, 2);
            animalSum += int.Parse(Label(animals[i]));
            habitatSum += int.Parse(Label(bases[i])) + int.Parse(Label(pluses[i]));
        }
        int tokens = int.Parse(Label(sheet.btn_cone_04));
        Assert.InRange(tokens, 0, 2);
        Assert.Equal(animalSum.ToString(), sheet.txt_animals_04.text);
        Assert.Equal(habitatSum.ToString(), sheet.txt_biom_04.text);
        Assert.Equal((animalSum + habitatSum + tokens).ToString(), sheet.txt_sum_04.text);

        // After Default_values the sampled buttons show empty text, while the sampled sums show
        // "0" rather than blank.
        Run("Entry_results Default_values");
        foreach (Button button in new[] { sheet.btn_grizzly_01, sheet.btn_fox_04, sheet.btn_water_04_plus, sheet.btn_cone_02 })
        {
            Assert.Equal("", Label(button));
        }
        foreach (TMP_Text sum in new[] { sheet.txt_animals_04, sheet.txt_biom_01, sheet.txt_sum_04 })
        {
            Assert.Equal("0", sum.text);
        }
    }

    [Fact]
    public void PartlyFilledPlayerBlocksTheSaveUntilErased()
    {
        // Player 2 gets random values but no name, so finishing reports the player by number and
        // no Saves folder is written.
        Enter("Change_name", 1, "PanelChangeName", "Ann");
        Enter("Change_name", 3, "PanelChangeName", "Cyd");
        Enter("Change_name", 4, "PanelChangeName", "Dan");
        Run("Entry_results Random_values", "Entry_results FinnishGame");
        PanelFinnish panel = runner.Find<PanelFinnish>();
        Assert.Equal("Hráč 2 je jen částečně vyplněn!", panel.txt_information.text);
        Assert.False(Directory.Exists(Path.Combine(dataFolder, "Saves")));

        Run("PanelFinnish Errase_player_cancel");
        // Once named, player 2 is still incomplete because animal index 6, its wapity value, is
        // cleared, and the report now uses the name.
        Enter("Change_name", 2, "PanelChangeName", "Bob");
        Enter("Change_animal_value", 6, "PanelAnimalValue", "");
        Run("Entry_results FinnishGame");
        Assert.Equal("Hráč Bob je jen částečně vyplněn!", panel.txt_information.text);

        // Erasing clears the player's name and leaves its total blank rather than "0"; after that
        // the game can finish, is written as Game_1.txt and the finish button hides.
        Run("PanelFinnish Errase_player_ok");
        Assert.False(panel.gameObject.activeSelf);
        Assert.Equal("", Label(Sheet.btn_name_02));
        Assert.Equal("", Sheet.txt_sum_02.text);
        Run("Entry_results FinnishGame");
        Assert.True(File.Exists(Path.Combine(dataFolder, "Saves", "Game_1.txt")));
        Assert.False(Sheet.btn_finnish.gameObject.activeSelf);
    }

    [Fact]
    public void PanelBackOpensAndGoesBackToTheGame()
    {
        // Going back from the back panel hides it and keeps the game scene active.
        Run("Entry_results ShowPanelBack");
        Assert.True(Sheet.Panel_back.gameObject.activeSelf);
        Run("PanelBack GoBackToGame");
        Assert.False(Sheet.Panel_back.gameObject.activeSelf);
        Assert.Equal("Kaskadia_game", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
    }
}
