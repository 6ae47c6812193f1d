/*
 * Runs a four-player score sheet in which each score is the text of a button's child TMP_Text,
 * with per-player subtotals for animals and biomes and a grand total recomputed from those texts.
 * Each Change_ method records the start time on the first edit, then opens one of four editing
 * panels and hands it the button chosen by an index. Start either clears the sheet for a new game
 * or, in read-only mode, fills it from a saved game found by number among LoadAllGames.
 * FinnishGame saves only when every player is fully filled or fully empty: it builds one Game
 * holding one GamePlayed per player in column order and calls Save. Otherwise it reports each
 * incomplete player to a panel.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using System;

/// <summary>
/// The button texts are the only store of the scores, so every sum, check and save reads them back
/// from the UI. int.TryParse turns them into numbers for the sums, so an empty or non-numeric cell
/// counts as 0 there. CheckIfPlayerFilled looks only at whether a text is empty, so the same cell
/// counts as unfilled there.
/// </summary>
public class Entry_results : MonoBehaviour
{
    /// <summary>
    /// Supplies the read-only flag and the game number that Start uses, and ShowPanelBack uses it
    /// to leave the sheet in read-only mode.
    /// </summary>
    public AppManager appManager;

    /// <summary>
    /// Opened by Change_name. Its PanelChangeName component receives the chosen name button, and
    /// after a save FinnishGame hands it the four nicknames through SaveNames.
    /// </summary>
    public Transform Panel_change_name;
    /// <summary>
    /// Opened by Change_animal_value, which selects its child TMP_InputField and hands its
    /// PanelAnimalValue component the chosen animal button.
    /// </summary>
    public Transform Panel_animal_value;
    /// <summary>
    /// Opened by Change_biom_value, which selects its child TMP_InputField and hands its
    /// PanelBiomValue component the chosen biome button.
    /// </summary>
    public Transform Panel_biom_value;
    /// <summary>
    /// Opened by Change_cone_value, which selects its child TMP_InputField and hands its
    /// PanelConeValue component the chosen cone button.
    /// </summary>
    public Transform Panel_cone_value;
    /// <summary>
    /// Shown by FinnishGame for each partly filled player. Its PanelFinnish component gets a
    /// message and the player column number from 1 to 4.
    /// </summary>
    public Transform Panel_finnish;
    /// <summary>
    /// Shown by ShowPanelBack, and only outside read-only mode.
    /// </summary>
    public Transform Panel_back;

    /// <summary>
    /// Holds the game number for the parameterless Load_values.
    /// </summary>
    public TMP_InputField inputField_numberOfGame;
    /// <summary>
    /// Start shows it for a new sheet and Random_values shows it again. It is hidden in read-only
    /// mode, by both Load_values overloads and after a successful FinnishGame.
    /// </summary>
    public Button btn_finnish;

    /// <summary>
    /// One name cell per player column. Its text is the nickname given to the saved Player, and
    /// each name button is the first entry of its player's button list, which FinnishGame reads for
    /// the warning message.
    /// </summary>
    public Button btn_name_01;
    public Button btn_name_02;
    public Button btn_name_03;
    public Button btn_name_04;

    /// <summary>
    /// Animal cells: the suffix _01 to _04 is the player column. Change_animal_value numbers these
    /// cells from 1 to 20, animal by animal, with four columns for each animal.
    /// </summary>
    public Button btn_grizzly_01;
    public Button btn_grizzly_02;
    public Button btn_grizzly_03;
    public Button btn_grizzly_04;
    public Button btn_wapity_01;
    public Button btn_wapity_02;
    public Button btn_wapity_03;
    public Button btn_wapity_04;
    public Button btn_salmon_01;
    public Button btn_salmon_02;
    public Button btn_salmon_03;
    public Button btn_salmon_04;
    public Button btn_buzzard_01;
    public Button btn_buzzard_02;
    public Button btn_buzzard_03;
    public Button btn_buzzard_04;
    public Button btn_fox_01;
    public Button btn_fox_02;
    public Button btn_fox_03;
    public Button btn_fox_04;
    /// <summary>
    /// Animal subtotal per column, written by Sum_animals and read back by Sum_Total rather than
    /// re-adding the cells.
    /// </summary>
    public TMP_Text txt_animals_01;
    public TMP_Text txt_animals_02;
    public TMP_Text txt_animals_03;
    public TMP_Text txt_animals_04;

    /// <summary>
    /// Biome cells come in pairs for each column, a base cell and a _plus cell. Sum_bioms adds both
    /// with equal weight, and Change_biom_value numbers the 40 cells in blocks of eight per biome.
    /// </summary>
    public Button btn_mountain_01;
    public Button btn_mountain_01_plus;
    public Button btn_mountain_02;
    public Button btn_mountain_02_plus;
    public Button btn_mountain_03;
    public Button btn_mountain_03_plus;
    public Button btn_mountain_04;
    public Button btn_mountain_04_plus;
    public Button btn_wood_01;
    public Button btn_wood_01_plus;
    public Button btn_wood_02;
    public Button btn_wood_02_plus;
    public Button btn_wood_03;
    public Button btn_wood_03_plus;
    public Button btn_wood_04;
    public Button btn_wood_04_plus;
    public Button btn_savana_01;
    public Button btn_savana_01_plus;
    public Button btn_savana_02;
    public Button btn_savana_02_plus;
    public Button btn_savana_03;
    public Button btn_savana_03_plus;
    public Button btn_savana_04;
    public Button btn_savana_04_plus;
    public Button btn_grass_01;
    public Button btn_grass_01_plus;
    public Button btn_grass_02;
    public Button btn_grass_02_plus;
    public Button btn_grass_03;
    public Button btn_grass_03_plus;
    public Button btn_grass_04;
    public Button btn_grass_04_plus;
    public Button btn_water_01;
    public Button btn_water_01_plus;
    public Button btn_water_02;
    public Button btn_water_02_plus;
    public Button btn_water_03;
    public Button btn_water_03_plus;
    public Button btn_water_04;
    public Button btn_water_04_plus;
    /// <summary>
    /// Biome subtotal per column, written by Sum_bioms and read back by Sum_Total.
    /// </summary>
    public TMP_Text txt_biom_01;
    public TMP_Text txt_biom_02;
    public TMP_Text txt_biom_03;
    public TMP_Text txt_biom_04;

    /// <summary>
    /// Cone cells, one per column. They have no subtotal of their own and go straight into
    /// Sum_Total.
    /// </summary>
    public Button btn_cone_01;
    public Button btn_cone_02;
    public Button btn_cone_03;
    public Button btn_cone_04;

    /// <summary>
    /// Grand total per column; only Sum_Total writes it.
    /// </summary>
    public TMP_Text txt_sum_01;
    public TMP_Text txt_sum_02;
    public TMP_Text txt_sum_03;
    public TMP_Text txt_sum_04;

    /// <summary>
    /// FillButtons gives each player 17 buttons in this order: name, five animals, ten biome cells
    /// (base then plus for each biome), then the cone. Index 0 must stay the name button, because
    /// FinnishGame reads the player's name from it for the warning.
    /// </summary>
    private List<Button> buttons_player01;
    /// <summary>
    /// Three entries per player: animal subtotal, biome subtotal and grand total.
    /// CheckIfPlayerFilled and ErrasePlayerData treat them the same way as the cells.
    /// </summary>
    private List<TMP_Text> texts_player01;
    private List<Button> buttons_player02;
    private List<TMP_Text> texts_player02;
    private List<Button> buttons_player03;
    private List<TMP_Text> texts_player03;
    private List<Button> buttons_player04;
    private List<TMP_Text> texts_player04;

    /// <summary>
    /// Start date as year.month.day without zero padding. An empty string means no stamp yet, so
    /// the first Change_ call fills it in. It is copied into every GamePlayed on save.
    /// </summary>
    string dateStart;
    /// <summary>
    /// Start time as hour:minute without zero padding, so 09:05 is stored as "9:5". It is always
    /// set together with dateStart.
    /// </summary>
    string timeStart;

    // Start is called before the first frame update
    void Start()
    {
        // Read-only mode shows a saved game. The per-player lists are built here too, for the
        // test fill, which shows the finish button again.
        if (appManager.LoadPrefsReadOnly() == 1) //pro čtení
        {
            // Both branches build the per-player lists, because FinnishGame, CheckIfPlayerFilled
            // and ErrasePlayerData index into them.
            FillButtons();
            // Hidden before anything is loaded, so the game being shown is not offered for saving.
            // Load_values hides it again as well.
            btn_finnish.gameObject.SetActive(false);
            // This branch never sets dateStart and timeStart to an empty string. They only get
            // values when Load_values_partial finds the game with this number.
            int gameNumber = appManager.LoadPrefsGameToRead();
            Load_values(gameNumber);
            return;
        }

        //inicializace tabulky výsledků
        btn_finnish.gameObject.SetActive(true);
        // Clears every score cell and then runs the sums, which write "0" into every subtotal and
        // total. Names are left as they are.
        Default_values();
        FillButtons();
        // An empty string rather than null, so the Length checks in the Change_ methods can run
        // and the first edit records the start.
        dateStart = "";
        timeStart = "";

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Groups the cells and totals by player so that checking, clearing and warning can loop over
    /// one player's cells. Any new cell added for a player must also be added here, or
    /// CheckIfPlayerFilled and ErrasePlayerData will not see it.
    /// </summary>
    private void FillButtons()
    {
        //pro hráče1
        buttons_player01 = new List<Button>();
        buttons_player02 = new List<Button>();
        buttons_player03 = new List<Button>();
        buttons_player04 = new List<Button>();
        // Name buttons go in first, which puts each at index 0 of its list.
        buttons_player01.Add(btn_name_01);
        buttons_player02.Add(btn_name_02);
        buttons_player03.Add(btn_name_03);
        buttons_player04.Add(btn_name_04);
        buttons_player01.Add(btn_grizzly_01);
        buttons_player02.Add(btn_grizzly_02);
        buttons_player03.Add(btn_grizzly_03);
        buttons_player04.Add(btn_grizzly_04);
        buttons_player01.Add(btn_wapity_01);
        buttons_player02.Add(btn_wapity_02);
        buttons_player03.Add(btn_wapity_03);
        buttons_player04.Add(btn_wapity_04);
        buttons_player01.Add(btn_salmon_01);
        buttons_player02.Add(btn_salmon_02);
        buttons_player03.Add(btn_salmon_03);
        buttons_player04.Add(btn_salmon_04);
        buttons_player01.Add(btn_buzzard_01);
        buttons_player02.Add(btn_buzzard_02);
        buttons_player03.Add(btn_buzzard_03);
        buttons_player04.Add(btn_buzzard_04);
        buttons_player01.Add(btn_fox_01);
        buttons_player02.Add(btn_fox_02);
        buttons_player03.Add(btn_fox_03);
        buttons_player04.Add(btn_fox_04);
        // Biome cells go in as base then plus for each biome, from mountain to water, the same
        // pairing Sum_bioms uses.
        buttons_player01.Add(btn_mountain_01);
        buttons_player01.Add(btn_mountain_01_plus);
        buttons_player01.Add(btn_wood_01);
        buttons_player01.Add(btn_wood_01_plus);
        buttons_player01.Add(btn_savana_01);
        buttons_player01.Add(btn_savana_01_plus);
        buttons_player01.Add(btn_grass_01);
        buttons_player01.Add(btn_grass_01_plus);
        buttons_player01.Add(btn_water_01);
        buttons_player01.Add(btn_water_01_plus);
        buttons_player02.Add(btn_mountain_02);
        buttons_player02.Add(btn_mountain_02_plus);
        buttons_player02.Add(btn_wood_02);
        buttons_player02.Add(btn_wood_02_plus);
        buttons_player02.Add(btn_savana_02);
        buttons_player02.Add(btn_savana_02_plus);
        buttons_player02.Add(btn_grass_02);
        buttons_player02.Add(btn_grass_02_plus);
        buttons_player02.Add(btn_water_02);
        buttons_player02.Add(btn_water_02_plus);
        buttons_player03.Add(btn_mountain_03);
        buttons_player03.Add(btn_mountain_03_plus);
        buttons_player03.Add(btn_wood_03);
        buttons_player03.Add(btn_wood_03_plus);
        buttons_player03.Add(btn_savana_03);
        buttons_player03.Add(btn_savana_03_plus);
        buttons_player03.Add(btn_grass_03);
        buttons_player03.Add(btn_grass_03_plus);
        buttons_player03.Add(btn_water_03);
        buttons_player03.Add(btn_water_03_plus);
        buttons_player04.Add(btn_mountain_04);
        buttons_player04.Add(btn_mountain_04_plus);
        buttons_player04.Add(btn_wood_04);
        buttons_player04.Add(btn_wood_04_plus);
        buttons_player04.Add(btn_savana_04);
        buttons_player04.Add(btn_savana_04_plus);
        buttons_player04.Add(btn_grass_04);
        buttons_player04.Add(btn_grass_04_plus);
        buttons_player04.Add(btn_water_04);
        buttons_player04.Add(btn_water_04_plus);
        // The cone goes in last, bringing each list to 17 buttons.
        buttons_player01.Add(btn_cone_01);
        buttons_player02.Add(btn_cone_02);
        buttons_player03.Add(btn_cone_03);
        buttons_player04.Add(btn_cone_04);
        // The totals are kept in separate lists because they are TMP_Text objects themselves, not
        // texts under a Button.
        texts_player01 = new List<TMP_Text>();
        texts_player02 = new List<TMP_Text>();
        texts_player03 = new List<TMP_Text>();
        texts_player04 = new List<TMP_Text>();
        texts_player01.Add(txt_animals_01);
        texts_player01.Add(txt_biom_01);
        texts_player01.Add(txt_sum_01);
        texts_player02.Add(txt_animals_02);
        texts_player02.Add(txt_biom_02);
        texts_player02.Add(txt_sum_02);
        texts_player03.Add(txt_animals_03);
        texts_player03.Add(txt_biom_03);
        texts_player03.Add(txt_sum_03);
        texts_player04.Add(txt_animals_04);
        texts_player04.Add(txt_biom_04);
        texts_player04.Add(txt_sum_04);
    }

    /// <summary>
    /// Column 1, 2 or 3 picks that name button. Every other value, including 0 or 5, falls through
    /// to column 4.
    /// </summary>
    public void Change_name(int nameIndex)
    {
        // The first edit of any kind stamps the start. Later edits keep it because dateStart is no
        // longer empty, and so does a loaded game whose saved start date is not empty.
        if (dateStart.Length == 0)
        {
            //ziskat datum a cas zahajeni
            DateTime dateAndTime = DateTime.Now;
            // Hour and minute are not zero-padded, so 14:07 becomes "14:7".
            timeStart = dateAndTime.Hour.ToString() + ":" + dateAndTime.Minute.ToString();
            // Month and day are not zero-padded either, so this text cannot be sorted as a date
            // string.
            dateStart = dateAndTime.Year.ToString() + "." + dateAndTime.Month.ToString() + "." + dateAndTime.Day.ToString();
        }
        // The panel is activated first because GetComponentInChildren, called without
        // includeInactive, skips inactive objects.
        Panel_change_name.gameObject.SetActive(true);
        Panel_change_name.GetComponentInChildren<TMP_InputField>().Select();
        // ShowNameButtons runs each time the panel opens, before the button is handed over.
        Panel_change_name.GetComponent<PanelChangeName>().ShowNameButtons();
        if (nameIndex == 1)
        {
            Panel_change_name.GetComponent<PanelChangeName>().EntryInformation(btn_name_01);
        }
        else if (nameIndex == 2)
        {
            Panel_change_name.GetComponent<PanelChangeName>().EntryInformation(btn_name_02);
        }
        else if (nameIndex == 3)
        {
            Panel_change_name.GetComponent<PanelChangeName>().EntryInformation(btn_name_03);
        }
        else
        {
            // Catch-all branch: any index other than 1 to 3 edits the name of column 4.
            Panel_change_name.GetComponent<PanelChangeName>().EntryInformation(btn_name_04);
        }
    }

    /// <summary>
    /// The index runs animal by animal with four columns each: grizzly 1-4, wapity 5-8, salmon
    /// 9-12, buzzard 13-16, fox 17-20. In general it selects animal (index-1)/4 in that order, in
    /// column (index-1)%4+1, so 14 gives (13/4 = 3) buzzard in column 13%4+1 = 2.
    /// </summary>
    public void Change_animal_value(int nameIndex)
    {
        // Same start stamp as in Change_name. Whichever panel is opened first fixes the start
        // time.
        if (dateStart.Length == 0)
        {
            //ziskat datum a cas zahajeni
            DateTime dateAndTime = DateTime.Now;
            timeStart = dateAndTime.Hour.ToString() + ":" + dateAndTime.Minute.ToString();
            dateStart = dateAndTime.Year.ToString() + "." + dateAndTime.Month.ToString() + "." + dateAndTime.Day.ToString();
        }
        Panel_animal_value.gameObject.SetActive(true);
        // Focuses the panel's input field so typing can begin at once.
        Panel_animal_value.GetComponentInChildren<TMP_InputField>().Select();
        if (nameIndex == 1)
        {
            Panel_animal_value.GetComponent<PanelAnimalValue>().EntryInformation(btn_grizzly_01);
        }
        else if (nameIndex == 2)
        {
            Panel_animal_value.GetComponent<PanelAnimalValue>().EntryInformation(btn_grizzly_02);
        }
        else if (nameIndex == 3)
        {
            Panel_animal_value.GetComponent<PanelAnimalValue>().EntryInformation(btn_grizzly_03);
        }
        else if (nameIndex == 4)
        {
            Panel_animal_value.GetComponent<PanelAnimalValue>().EntryInformation(btn_grizzly_04);
        }
        else if (nameIndex == 5)
        {
            Panel_animal_value.GetComponent<PanelAnimalValue>().EntryInformation(btn_wapity_01);
        }
        else if (nameIndex == 6)
        {
            Panel_animal_value.GetComponent<PanelAnimalValue>().EntryInformation(btn_wapity_02);
        }
        else if (nameIndex == 7)
        {
            Panel_animal_value.GetComponent<PanelAnimalValue>().EntryInformation(btn_wapity_03);
        }
        else if (nameIndex == 8)
        {
            Panel_animal_value.GetComponent<PanelAnimalValue>().EntryInformation(btn_wapity_04);
        }
        else if (nameIndex == 9)
        {
            Panel_animal_value.GetComponent<PanelAnimalValue>().EntryInformation(btn_salmon_01);
        }
        else if (nameIndex == 10)
        {
            Panel_animal_value.GetComponent<PanelAnimalValue>().EntryInformation(btn_salmon_02);
        }
        else if (nameIndex == 11)
        {
            Panel_animal_value.GetComponent<PanelAnimalValue>().EntryInformation(btn_salmon_03);
        }
        else if (nameIndex == 12)
        {
            Panel_animal_value.GetComponent<PanelAnimalValue>().EntryInformation(btn_salmon_04);
        }
        else if (nameIndex == 13)
        {
            Panel_animal_value.GetComponent<PanelAnimalValue>().EntryInformation(btn_buzzard_01);
        }
        else if (nameIndex == 14)
        {
            Panel_animal_value.GetComponent<PanelAnimalValue>().EntryInformation(btn_buzzard_02);
        }
        else if (nameIndex == 15)
        {
            Panel_animal_value.GetComponent<PanelAnimalValue>().EntryInformation(btn_buzzard_03);
        }
        else if (nameIndex == 16)
        {
            Panel_animal_value.GetComponent<PanelAnimalValue>().EntryInformation(btn_buzzard_04);
        }
        else if (nameIndex == 17)
        {
            Panel_animal_value.GetComponent<PanelAnimalValue>().EntryInformation(btn_fox_01);
        }
        else if (nameIndex == 18)
        {
            Panel_animal_value.GetComponent<PanelAnimalValue>().EntryInformation(btn_fox_02);
        }
        else if (nameIndex == 19)
        {
            Panel_animal_value.GetComponent<PanelAnimalValue>().EntryInformation(btn_fox_03);
        }
        else
        {
            // Final else: every value outside 1 to 19, including 20 as well as 0 or 25, opens fox
            // for column 4.
            Panel_animal_value.GetComponent<PanelAnimalValue>().EntryInformation(btn_fox_04);
        }
    }
    /// <summary>
    /// The index runs biome by biome in blocks of eight: mountain 1-8, wood 9-16, savana 17-24,
    /// grass 25-32, water 33-40. Within a block each column takes two slots, base then plus, so for
    /// biome b counted from 0 the base cell is 8b + 2(column-1) + 1 and the plus cell is one more.
    /// For example, 14 is wood (b = 1), column 3, plus.
    /// </summary>
    public void Change_biom_value(int nameIndex)
    {
        if (dateStart.Length == 0)
        {
            //ziskat datum a cas zahajeni
            DateTime dateAndTime = DateTime.Now;
            timeStart = dateAndTime.Hour.ToString() + ":" + dateAndTime.Minute.ToString();
            dateStart = dateAndTime.Year.ToString() + "." + dateAndTime.Month.ToString() + "." + dateAndTime.Day.ToString();
        }
        // The panel opens and its input is selected before the index is checked, so an index
        // outside 1 to 40 leaves the panel open with no button handed to it.
        Panel_biom_value.gameObject.SetActive(true);
        Panel_biom_value.GetComponentInChildren<TMP_InputField>().Select();
        // Odd numbers pick the base cell and even numbers its plus cell, for the same column.
        if (nameIndex == 1)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_mountain_01);
        }
        else if (nameIndex == 2)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_mountain_01_plus);
        }
        else if (nameIndex == 3)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_mountain_02);
        }
        else if (nameIndex == 4)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_mountain_02_plus);
        }
        else if (nameIndex == 5)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_mountain_03);
        }
        else if (nameIndex == 6)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_mountain_03_plus);
        }
        else if (nameIndex == 7)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_mountain_04);
        }
        else if (nameIndex == 8)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_mountain_04_plus);
        }
        else if (nameIndex == 9)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_wood_01);
        }
        else if (nameIndex == 10)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_wood_01_plus);
        }
        else if (nameIndex == 11)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_wood_02);
        }
        else if (nameIndex == 12)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_wood_02_plus);
        }
        else if (nameIndex == 13)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_wood_03);
        }
        else if (nameIndex == 14)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_wood_03_plus);
        }
        else if (nameIndex == 15)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_wood_04);
        }
        else if (nameIndex == 16)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_wood_04_plus);
        }
        else if (nameIndex == 17)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_savana_01);
        }
        else if (nameIndex == 18)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_savana_01_plus);
        }
        else if (nameIndex == 19)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_savana_02);
        }
        else if (nameIndex == 20)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_savana_02_plus);
        }
        else if (nameIndex == 21)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_savana_03);
        }
        else if (nameIndex == 22)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_savana_03_plus);
        }
        else if (nameIndex == 23)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_savana_04);
        }
        else if (nameIndex == 24)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_savana_04_plus);
        }
        else if (nameIndex == 25)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_grass_01);
        }
        else if (nameIndex == 26)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_grass_01_plus);
        }
        else if (nameIndex == 27)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_grass_02);
        }
        else if (nameIndex == 28)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_grass_02_plus);
        }
        else if (nameIndex == 29)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_grass_03);
        }
        else if (nameIndex == 30)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_grass_03_plus);
        }
        else if (nameIndex == 31)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_grass_04);
        }
        else if (nameIndex == 32)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_grass_04_plus);
        }
        else if (nameIndex == 33)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_water_01);
        }
        else if (nameIndex == 34)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_water_01_plus);
        }
        else if (nameIndex == 35)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_water_02);
        }
        else if (nameIndex == 36)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_water_02_plus);
        }
        else if (nameIndex == 37)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_water_03);
        }
        else if (nameIndex == 38)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_water_03_plus);
        }
        else if (nameIndex == 39)
        {
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_water_04);
        }
        else if (nameIndex == 40)
        {
            // Last slot. There is no else, so 0 or 41 reaches no EntryInformation call.
            Panel_biom_value.GetComponent<PanelBiomValue>().EntryInformation(btn_water_04_plus);
        }
    }

    /// <summary>
    /// coneIndex 1 to 4 is the player column. Outside that range the panel still opens with its
    /// input selected but gets no button.
    /// </summary>
    public void Change_cone_value(int coneIndex)
    {
        if (dateStart.Length == 0)
        {
            //ziskat datum a cas zahajeni
            DateTime dateAndTime = DateTime.Now;
            timeStart = dateAndTime.Hour.ToString() + ":" + dateAndTime.Minute.ToString();
            dateStart = dateAndTime.Year.ToString() + "." + dateAndTime.Month.ToString() + "." + dateAndTime.Day.ToString();
        }
        Panel_cone_value.gameObject.SetActive(true);
        Panel_cone_value.GetComponentInChildren<TMP_InputField>().Select();
        // Unlike Change_name, there is no catch-all, so an index of 5 edits no cone.
        if (coneIndex == 1)
        {
            Panel_cone_value.GetComponent<PanelConeValue>().EntryInformation(btn_cone_01);
        }
        else if (coneIndex == 2)
        {
            Panel_cone_value.GetComponent<PanelConeValue>().EntryInformation(btn_cone_02);
        }
        else if (coneIndex == 3)
        {
            Panel_cone_value.GetComponent<PanelConeValue>().EntryInformation(btn_cone_03);
        }
        else if (coneIndex == 4)
        {
            Panel_cone_value.GetComponent<PanelConeValue>().EntryInformation(btn_cone_04);
        }
    }

    /// <summary>
    /// Resets the sheet for a new game. Every score cell becomes empty, then the sums run; because
    /// int.TryParse sets its result to 0 when it fails, each subtotal and total shows "0" rather
    /// than empty text. With those "0" texts, an untouched player is neither all filled nor all
    /// empty for CheckIfPlayerFilled until ErrasePlayerData clears that player.
    /// </summary>
    public void Default_values()
    {
        // Only the child text changes; the buttons themselves and their lists stay as they are.
        btn_grizzly_01.GetComponentInChildren<TMP_Text>().text = "";
        btn_grizzly_02.GetComponentInChildren<TMP_Text>().text = "";
        btn_grizzly_03.GetComponentInChildren<TMP_Text>().text = "";
        btn_grizzly_04.GetComponentInChildren<TMP_Text>().text = "";
        btn_wapity_01.GetComponentInChildren<TMP_Text>().text = "";
        btn_wapity_02.GetComponentInChildren<TMP_Text>().text = "";
        btn_wapity_03.GetComponentInChildren<TMP_Text>().text = "";
        btn_wapity_04.GetComponentInChildren<TMP_Text>().text = "";
        btn_salmon_01.GetComponentInChildren<TMP_Text>().text = "";
        btn_salmon_02.GetComponentInChildren<TMP_Text>().text = "";
        btn_salmon_03.GetComponentInChildren<TMP_Text>().text = "";
        btn_salmon_04.GetComponentInChildren<TMP_Text>().text = "";
        btn_buzzard_01.GetComponentInChildren<TMP_Text>().text = "";
        btn_buzzard_02.GetComponentInChildren<TMP_Text>().text = "";
        btn_buzzard_03.GetComponentInChildren<TMP_Text>().text = "";
        btn_buzzard_04.GetComponentInChildren<TMP_Text>().text = "";
        btn_fox_01.GetComponentInChildren<TMP_Text>().text = "";
        btn_fox_02.GetComponentInChildren<TMP_Text>().text = "";
        btn_fox_03.GetComponentInChildren<TMP_Text>().text = "";
        btn_fox_04.GetComponentInChildren<TMP_Text>().text = "";
        // Sum_animals also runs Sum_Total, but the cones have not been cleared yet at this point,
        // so the totals are not final until the last call.
        Sum_animals();

        // Both the base and the plus cell are cleared for every biome and column.
        btn_mountain_01.GetComponentInChildren<TMP_Text>().text = "";
        btn_mountain_01_plus.GetComponentInChildren<TMP_Text>().text = "";
        btn_mountain_02.GetComponentInChildren<TMP_Text>().text = "";
        btn_mountain_02_plus.GetComponentInChildren<TMP_Text>().text = "";
        btn_mountain_03.GetComponentInChildren<TMP_Text>().text = "";
        btn_mountain_03_plus.GetComponentInChildren<TMP_Text>().text = "";
        btn_mountain_04.GetComponentInChildren<TMP_Text>().text = "";
        btn_mountain_04_plus.GetComponentInChildren<TMP_Text>().text = "";
        btn_wood_01.GetComponentInChildren<TMP_Text>().text = "";
        btn_wood_01_plus.GetComponentInChildren<TMP_Text>().text = "";
        btn_wood_02.GetComponentInChildren<TMP_Text>().text = "";
        btn_wood_02_plus.GetComponentInChildren<TMP_Text>().text = "";
        btn_wood_03.GetComponentInChildren<TMP_Text>().text = "";
        btn_wood_03_plus.GetComponentInChildren<TMP_Text>().text = "";
        btn_wood_04.GetComponentInChildren<TMP_Text>().text = "";
        btn_wood_04_plus.GetComponentInChildren<TMP_Text>().text = "";
        btn_savana_01.GetComponentInChildren<TMP_Text>().text = "";
        btn_savana_01_plus.GetComponentInChildren<TMP_Text>().text = "";
        btn_savana_02.GetComponentInChildren<TMP_Text>().text = "";
        btn_savana_02_plus.GetComponentInChildren<TMP_Text>().text = "";
        btn_savana_03.GetComponentInChildren<TMP_Text>().text = "";
        btn_savana_03_plus.GetComponentInChildren<TMP_Text>().text = "";
        btn_savana_04.GetComponentInChildren<TMP_Text>().text = "";
        btn_savana_04_plus.GetComponentInChildren<TMP_Text>().text = "";
        btn_grass_01.GetComponentInChildren<TMP_Text>().text = "";
        btn_grass_01_plus.GetComponentInChildren<TMP_Text>().text = "";
        btn_grass_02.GetComponentInChildren<TMP_Text>().text = "";
        btn_grass_02_plus.GetComponentInChildren<TMP_Text>().text = "";
        btn_grass_03.GetComponentInChildren<TMP_Text>().text = "";
        btn_grass_03_plus.GetComponentInChildren<TMP_Text>().text = "";
        btn_grass_04.GetComponentInChildren<TMP_Text>().text = "";
        btn_grass_04_plus.GetComponentInChildren<TMP_Text>().text = "";
        btn_water_01.GetComponentInChildren<TMP_Text>().text = "";
        btn_water_01_plus.GetComponentInChildren<TMP_Text>().text = "";
        btn_water_02.GetComponentInChildren<TMP_Text>().text = "";
        btn_water_02_plus.GetComponentInChildren<TMP_Text>().text = "";
        btn_water_03.GetComponentInChildren<TMP_Text>().text = "";
        btn_water_03_plus.GetComponentInChildren<TMP_Text>().text = "";
        btn_water_04.GetComponentInChildren<TMP_Text>().text = "";
        btn_water_04_plus.GetComponentInChildren<TMP_Text>().text = "";
        // Sum_bioms runs Sum_Total again, still with the old cone texts.
        Sum_bioms();

        // Clearing the cones last means only the Sum_Total below sees the whole sheet empty.
        btn_cone_01.GetComponentInChildren<TMP_Text>().text = "";
        btn_cone_02.GetComponentInChildren<TMP_Text>().text = "";
        btn_cone_03.GetComponentInChildren<TMP_Text>().text = "";
        btn_cone_04.GetComponentInChildren<TMP_Text>().text = "";
        // This last call gives every column a grand total of "0".
        Sum_Total();
    }

    /// <summary>
    /// Fills every score cell with a random number and leaves the names as they are. The start is
    /// stamped unconditionally, replacing any earlier or loaded stamp, so a save afterwards gets
    /// the current time as its start.
    /// </summary>
    public void Random_values()
    {
        // Shown even in read-only mode, so after this a loaded game's sheet is offered to
        // FinnishGame again.
        btn_finnish.gameObject.SetActive(true);
        //ziskat datum a cas zahajeni
        DateTime dateAndTime = DateTime.Now;
        // Same hour:minute and year.month.day formats as the Change_ methods, without zero
        // padding.
        timeStart = dateAndTime.Hour.ToString() + ":" + dateAndTime.Minute.ToString();
        dateStart = dateAndTime.Year.ToString() + "." + dateAndTime.Month.ToString() + "." + dateAndTime.Day.ToString();
        //jednotlive prirazeni
        btn_grizzly_01.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 20).ToString();
        // Random is written as UnityEngine.Random because the System using also brings
        // System.Random into scope. The int overload of Range excludes its upper bound, so animal
        // cells get 0 to 19.
        btn_grizzly_02.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 20).ToString();
        btn_grizzly_03.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 20).ToString();
        btn_grizzly_04.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 20).ToString();
        btn_wapity_01.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 20).ToString();
        btn_wapity_02.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 20).ToString();
        btn_wapity_03.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 20).ToString();
        btn_wapity_04.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 20).ToString();
        btn_salmon_01.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 20).ToString();
        btn_salmon_02.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 20).ToString();
        btn_salmon_03.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 20).ToString();
        btn_salmon_04.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 20).ToString();
        btn_buzzard_01.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 20).ToString();
        btn_buzzard_02.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 20).ToString();
        btn_buzzard_03.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 20).ToString();
        btn_buzzard_04.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 20).ToString();
        btn_fox_01.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 20).ToString();
        btn_fox_02.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 20).ToString();
        btn_fox_03.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 20).ToString();
        btn_fox_04.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 20).ToString();
        // The animal subtotals are refreshed before the biome cells change. The totals computed
        // here are replaced by the later calls.
        Sum_animals();

        // Base biome cells get 0 to 9.
        btn_mountain_01.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 10).ToString();
        // Plus cells get 0 to 2, since the upper bound 3 is excluded.
        btn_mountain_01_plus.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 3).ToString();
        btn_mountain_02.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 10).ToString();
        btn_mountain_02_plus.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 3).ToString();
        btn_mountain_03.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 10).ToString();
        btn_mountain_03_plus.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 3).ToString();
        btn_mountain_04.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 10).ToString();
        btn_mountain_04_plus.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 3).ToString();
        btn_wood_01.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 10).ToString();
        btn_wood_01_plus.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 3).ToString();
        btn_wood_02.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 10).ToString();
        btn_wood_02_plus.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 3).ToString();
        btn_wood_03.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 10).ToString();
        btn_wood_03_plus.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 3).ToString();
        btn_wood_04.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 10).ToString();
        btn_wood_04_plus.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 3).ToString();
        btn_savana_01.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 10).ToString();
        btn_savana_01_plus.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 3).ToString();
        btn_savana_02.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 10).ToString();
        btn_savana_02_plus.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 3).ToString();
        btn_savana_03.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 10).ToString();
        btn_savana_03_plus.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 3).ToString();
        btn_savana_04.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 10).ToString();
        btn_savana_04_plus.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 3).ToString();
        btn_grass_01.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 10).ToString();
        btn_grass_01_plus.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 3).ToString();
        btn_grass_02.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 10).ToString();
        btn_grass_02_plus.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 3).ToString();
        btn_grass_03.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 10).ToString();
        btn_grass_03_plus.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 3).ToString();
        btn_grass_04.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 10).ToString();
        btn_grass_04_plus.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 3).ToString();
        btn_water_01.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 10).ToString();
        btn_water_01_plus.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 3).ToString();
        btn_water_02.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 10).ToString();
        btn_water_02_plus.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 3).ToString();
        btn_water_03.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 10).ToString();
        btn_water_03_plus.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 3).ToString();
        btn_water_04.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 10).ToString();
        btn_water_04_plus.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 3).ToString();
        // Biome subtotals are refreshed from the new cells; the cones are still the old ones at
        // this point.
        Sum_bioms();

        // Cones get 0 to 2, the same range as the plus cells.
        btn_cone_01.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 3).ToString();
        btn_cone_02.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 3).ToString();
        btn_cone_03.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 3).ToString();
        btn_cone_04.GetComponentInChildren<TMP_Text>().text = UnityEngine.Random.Range(0, 3).ToString();
        // Only this last Sum_Total reads the new cones. The earlier ones ran inside the group sums
        // with the old cone texts.
        Sum_Total();
    }

    /// <summary>
    /// The input field holds the game number as GetGameNumber() gives it, starting at 1. int.Parse
    /// throws when the field is empty or not a number.
    /// </summary>
    public void Load_values()
    {
        // Hidden before parsing, so the button stays hidden even if parsing fails or no game
        // matches.
        btn_finnish.gameObject.SetActive(false);
        int game_number = 0;
        game_number = int.Parse(inputField_numberOfGame.text);
        Game gm = new Game();
        List<Game> gms = new List<Game>();
        // Loads every saved game so that one can be found by number. The new Game instance is only
        // used to make this call.
        gms = gm.LoadAllGames();
        Load_values_partial(gms, game_number);
    }

    /// <summary>
    /// gameNumber is passed on as it is. It must already match GetGameNumber() of a saved game.
    /// </summary>
    public void Load_values(int gameNumber)
    {
        // Same steps as the parameterless overload, but takes the number directly, so Start can
        // show a game without using the input field.
        btn_finnish.gameObject.SetActive(false);
        Game gm = new Game();
        List<Game> gms = new List<Game>();
        gms = gm.LoadAllGames();
        Load_values_partial(gms, gameNumber);
    }

    /// <summary>
    /// A game number that is not in gms leaves the sheet as it is. The saved game must hold at
    /// least four GamePlayed entries, read in order as players 1-4.
    /// </summary>
    public void Load_values_partial(List<Game> gms, int gameNum)
    {
        //najdi danou hru mezi vsemi hry
        int index = GetIndexOfGame(gms, gameNum);
        // An unknown number returns before any text or stamp changes. The finish button, already
        // hidden by the caller, stays hidden.
        if (index == -1)
        {
            return;
        }
        //zjisti od kdy do kdy hra byla
        timeStart = gms[index].GetTimeStart();
        dateStart = gms[index].GetDateStart();
        //vlozit jmena
        btn_name_01.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[0].GetPlayer().GetNickname();
        btn_name_02.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[1].GetPlayer().GetNickname();
        btn_name_03.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[2].GetPlayer().GetNickname();
        btn_name_04.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[3].GetPlayer().GetNickname();
        // Stored points come back as text through ToString and are parsed again by the sums below.
        btn_grizzly_01.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[0].GetGrizzlyPoints().ToString();
        btn_grizzly_02.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[1].GetGrizzlyPoints().ToString();
        btn_grizzly_03.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[2].GetGrizzlyPoints().ToString();
        btn_grizzly_04.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[3].GetGrizzlyPoints().ToString();
        btn_wapity_01.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[0].GetWapityPoints().ToString();
        btn_wapity_02.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[1].GetWapityPoints().ToString();
        btn_wapity_03.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[2].GetWapityPoints().ToString();
        btn_wapity_04.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[3].GetWapityPoints().ToString();
        btn_salmon_01.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[0].GetSalmonPoints().ToString();
        btn_salmon_02.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[1].GetSalmonPoints().ToString();
        btn_salmon_03.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[2].GetSalmonPoints().ToString();
        btn_salmon_04.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[3].GetSalmonPoints().ToString();
        btn_buzzard_01.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[0].GetBuzzardPoints().ToString();
        btn_buzzard_02.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[1].GetBuzzardPoints().ToString();
        btn_buzzard_03.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[2].GetBuzzardPoints().ToString();
        btn_buzzard_04.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[3].GetBuzzardPoints().ToString();
        btn_fox_01.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[0].GetFoxPoints().ToString();
        btn_fox_02.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[1].GetFoxPoints().ToString();
        btn_fox_03.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[2].GetFoxPoints().ToString();
        btn_fox_04.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[3].GetFoxPoints().ToString();
        // Subtotals are recomputed from the loaded cells rather than taken from the saved game.
        Sum_animals();

        // Each column's base value comes before its plus value, the same pairing Sum_bioms adds.
        btn_mountain_01.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[0].GetMountainPoints().ToString();
        btn_mountain_01_plus.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[0].GetMountainPlusPoints().ToString();
        btn_mountain_02.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[1].GetMountainPoints().ToString();
        btn_mountain_02_plus.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[1].GetMountainPlusPoints().ToString();
        btn_mountain_03.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[2].GetMountainPoints().ToString();
        btn_mountain_03_plus.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[2].GetMountainPlusPoints().ToString();
        btn_mountain_04.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[3].GetMountainPoints().ToString();
        btn_mountain_04_plus.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[3].GetMountainPlusPoints().ToString();
        btn_wood_01.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[0].GetWoodPoints().ToString();
        btn_wood_01_plus.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[0].GetWoodPlusPoints().ToString();
        btn_wood_02.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[1].GetWoodPoints().ToString();
        btn_wood_02_plus.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[1].GetWoodPlusPoints().ToString();
        btn_wood_03.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[2].GetWoodPoints().ToString();
        btn_wood_03_plus.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[2].GetWoodPlusPoints().ToString();
        btn_wood_04.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[3].GetWoodPoints().ToString();
        btn_wood_04_plus.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[3].GetWoodPlusPoints().ToString();
        btn_savana_01.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[0].GetSavanaPoints().ToString();
        btn_savana_01_plus.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[0].GetSavanaPlusPoints().ToString();
        btn_savana_02.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[1].GetSavanaPoints().ToString();
        btn_savana_02_plus.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[1].GetSavanaPlusPoints().ToString();
        btn_savana_03.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[2].GetSavanaPoints().ToString();
        btn_savana_03_plus.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[2].GetSavanaPlusPoints().ToString();
        btn_savana_04.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[3].GetSavanaPoints().ToString();
        btn_savana_04_plus.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[3].GetSavanaPlusPoints().ToString();
        btn_grass_01.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[0].GetGrassPoints().ToString();
        btn_grass_01_plus.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[0].GetGrassPlusPoints().ToString();
        btn_grass_02.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[1].GetGrassPoints().ToString();
        btn_grass_02_plus.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[1].GetGrassPlusPoints().ToString();
        btn_grass_03.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[2].GetGrassPoints().ToString();
        btn_grass_03_plus.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[2].GetGrassPlusPoints().ToString();
        btn_grass_04.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[3].GetGrassPoints().ToString();
        btn_grass_04_plus.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[3].GetGrassPlusPoints().ToString();
        btn_water_01.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[0].GetWaterPoints().ToString();
        btn_water_01_plus.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[0].GetWaterPlusPoints().ToString();
        btn_water_02.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[1].GetWaterPoints().ToString();
        btn_water_02_plus.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[1].GetWaterPlusPoints().ToString();
        btn_water_03.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[2].GetWaterPoints().ToString();
        btn_water_03_plus.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[2].GetWaterPlusPoints().ToString();
        btn_water_04.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[3].GetWaterPoints().ToString();
        btn_water_04_plus.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[3].GetWaterPlusPoints().ToString();         
        // Biome subtotals are rebuilt from the cells just loaded.
        Sum_bioms();

        // Cones are loaded last, after both group sums have already run once.
        btn_cone_01.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[0].GetConePoints().ToString();
        btn_cone_02.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[1].GetConePoints().ToString();
        btn_cone_03.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[2].GetConePoints().ToString();
        btn_cone_04.GetComponentInChildren<TMP_Text>().text = gms[index].GetGamePlayed()[3].GetConePoints().ToString();
        // Final total including the loaded cones; the earlier Sum_Total calls saw the previous
        // cone texts.
        Sum_Total();
    }

    //metoda pro najiti indexu hry v seznamu her
    public int GetIndexOfGame(List<Game> gms, int nmr)
    {
        // -1 means no match, including for an empty list. Load_values_partial checks for it before
        // indexing.
        int result = -1;

        // A linear scan in list order, so its cost grows with the number of saved games.
        for (int i = 0; i < gms.Count; i++)
        {
            // The first game with the number wins; a later game with the same number is never
            // reached.
            if (gms[i].GetGameNumber() == nmr)
            {
                result = i;
                break;
            }
        }
        
        // Gives the position in gms, not the game number, so it is valid only for this same list.
        return result;
    }    

    /// <summary>
    /// Adds the five animal cells of each column into that column's animal subtotal, then refreshes
    /// the grand totals. Empty, non-numeric or out-of-range texts count as 0: grizzly "3", wapity
    /// "", salmon "5", buzzard "x" and fox "2" give 10. All four columns are rewritten on every
    /// call, so a player cleared by ErrasePlayerData gets "0" subtotals back after any later call.
    /// </summary>
    public void Sum_animals()
    {
        int s1 = 0;
        int s2 = 0;
        int s3 = 0;
        int s4 = 0;
        // Reused for every cell. Each TryParse overwrites it, with 0 on failure, so no value
        // carries over from the previous cell.
        int number = 0;
        int.TryParse(btn_grizzly_01.GetComponentInChildren<TMP_Text>().text, out number);
        s1 = s1 + number;
        int.TryParse(btn_wapity_01.GetComponentInChildren<TMP_Text>().text, out number);
        s1 = s1 + number;
        int.TryParse(btn_salmon_01.GetComponentInChildren<TMP_Text>().text, out number);
        s1 = s1 + number;
        int.TryParse(btn_buzzard_01.GetComponentInChildren<TMP_Text>().text, out number);
        s1 = s1 + number;
        int.TryParse(btn_fox_01.GetComponentInChildren<TMP_Text>().text, out number);
        s1 = s1 + number;

        int.TryParse(btn_grizzly_02.GetComponentInChildren<TMP_Text>().text, out number);
        s2 = s2 + number;
        int.TryParse(btn_wapity_02.GetComponentInChildren<TMP_Text>().text, out number);
        s2 = s2 + number;
        int.TryParse(btn_salmon_02.GetComponentInChildren<TMP_Text>().text, out number);
        s2 = s2 + number;
        int.TryParse(btn_buzzard_02.GetComponentInChildren<TMP_Text>().text, out number);
        s2 = s2 + number;
        int.TryParse(btn_fox_02.GetComponentInChildren<TMP_Text>().text, out number);
        s2 = s2 + number;

        int.TryParse(btn_grizzly_03.GetComponentInChildren<TMP_Text>().text, out number);
        s3 = s3 + number;
        int.TryParse(btn_wapity_03.GetComponentInChildren<TMP_Text>().text, out number);
        s3 = s3 + number;
        int.TryParse(btn_salmon_03.GetComponentInChildren<TMP_Text>().text, out number);
        s3 = s3 + number;
        int.TryParse(btn_buzzard_03.GetComponentInChildren<TMP_Text>().text, out number);
        s3 = s3 + number;
        int.TryParse(btn_fox_03.GetComponentInChildren<TMP_Text>().text, out number);
        s3 = s3 + number;

        int.TryParse(btn_grizzly_04.GetComponentInChildren<TMP_Text>().text, out number);
        s4 = s4 + number;
        int.TryParse(btn_wapity_04.GetComponentInChildren<TMP_Text>().text, out number);
        s4 = s4 + number;
        int.TryParse(btn_salmon_04.GetComponentInChildren<TMP_Text>().text, out number);
        s4 = s4 + number;
        int.TryParse(btn_buzzard_04.GetComponentInChildren<TMP_Text>().text, out number);
        s4 = s4 + number;
        int.TryParse(btn_fox_04.GetComponentInChildren<TMP_Text>().text, out number);
        s4 = s4 + number;
        // Written as plain integers so that Sum_Total can parse them back.
        txt_animals_01.text = s1.ToString();
        txt_animals_02.text = s2.ToString();
        txt_animals_03.text = s3.ToString();
        txt_animals_04.text = s4.ToString();
        // The grand totals are built from these texts, so they are refreshed straight away.
        Sum_Total();
    }

    /// <summary>
    /// Adds all ten biome cells of a column, base and plus alike, into its biome subtotal. Mountain
    /// "4", mountain plus "2", wood "3" and all the rest empty give 9; failed parses count as 0
    /// here too.
    /// </summary>
    public void Sum_bioms()
    {
        int s1 = 0;
        int s2 = 0;
        int s3 = 0;
        int s4 = 0;
        int number = 0;
        // Column 1 runs from mountain to water, taking the base cell then the plus cell of each
        // biome.
        int.TryParse(btn_mountain_01.GetComponentInChildren<TMP_Text>().text, out number);
        s1 = s1 + number;
        int.TryParse(btn_mountain_01_plus.GetComponentInChildren<TMP_Text>().text, out number);
        s1 = s1 + number;
        int.TryParse(btn_wood_01.GetComponentInChildren<TMP_Text>().text, out number);
        s1 = s1 + number;
        int.TryParse(btn_wood_01_plus.GetComponentInChildren<TMP_Text>().text, out number);
        s1 = s1 + number;
        int.TryParse(btn_savana_01.GetComponentInChildren<TMP_Text>().text, out number);
        s1 = s1 + number;
        int.TryParse(btn_savana_01_plus.GetComponentInChildren<TMP_Text>().text, out number);
        s1 = s1 + number;
        int.TryParse(btn_grass_01.GetComponentInChildren<TMP_Text>().text, out number);
        s1 = s1 + number;
        int.TryParse(btn_grass_01_plus.GetComponentInChildren<TMP_Text>().text, out number);
        s1 = s1 + number;
        int.TryParse(btn_water_01.GetComponentInChildren<TMP_Text>().text, out number);
        s1 = s1 + number;
        int.TryParse(btn_water_01_plus.GetComponentInChildren<TMP_Text>().text, out number);
        s1 = s1 + number;

        int.TryParse(btn_mountain_02.GetComponentInChildren<TMP_Text>().text, out number);
        s2 = s2 + number;
        int.TryParse(btn_mountain_02_plus.GetComponentInChildren<TMP_Text>().text, out number);
        s2 = s2 + number;
        int.TryParse(btn_wood_02.GetComponentInChildren<TMP_Text>().text, out number);
        s2 = s2 + number;
        int.TryParse(btn_wood_02_plus.GetComponentInChildren<TMP_Text>().text, out number);
        s2 = s2 + number;
        int.TryParse(btn_savana_02.GetComponentInChildren<TMP_Text>().text, out number);
        s2 = s2 + number;
        int.TryParse(btn_savana_02_plus.GetComponentInChildren<TMP_Text>().text, out number);
        s2 = s2 + number;
        int.TryParse(btn_grass_02.GetComponentInChildren<TMP_Text>().text, out number);
        s2 = s2 + number;
        int.TryParse(btn_grass_02_plus.GetComponentInChildren<TMP_Text>().text, out number);
        s2 = s2 + number;
        int.TryParse(btn_water_02.GetComponentInChildren<TMP_Text>().text, out number);
        s2 = s2 + number;
        int.TryParse(btn_water_02_plus.GetComponentInChildren<TMP_Text>().text, out number);
        s2 = s2 + number;

        int.TryParse(btn_mountain_03.GetComponentInChildren<TMP_Text>().text, out number);
        s3 = s3 + number;
        int.TryParse(btn_mountain_03_plus.GetComponentInChildren<TMP_Text>().text, out number);
        s3 = s3 + number;
        int.TryParse(btn_wood_03.GetComponentInChildren<TMP_Text>().text, out number);
        s3 = s3 + number;
        int.TryParse(btn_wood_03_plus.GetComponentInChildren<TMP_Text>().text, out number);
        s3 = s3 + number;
        int.TryParse(btn_savana_03.GetComponentInChildren<TMP_Text>().text, out number);
        s3 = s3 + number;
        int.TryParse(btn_savana_03_plus.GetComponentInChildren<TMP_Text>().text, out number);
        s3 = s3 + number;
        int.TryParse(btn_grass_03.GetComponentInChildren<TMP_Text>().text, out number);
        s3 = s3 + number;
        int.TryParse(btn_grass_03_plus.GetComponentInChildren<TMP_Text>().text, out number);
        s3 = s3 + number;
        int.TryParse(btn_water_03.GetComponentInChildren<TMP_Text>().text, out number);
        s3 = s3 + number;
        int.TryParse(btn_water_03_plus.GetComponentInChildren<TMP_Text>().text, out number);
        s3 = s3 + number;

        int.TryParse(btn_mountain_04.GetComponentInChildren<TMP_Text>().text, out number);
        s4 = s4 + number;
        int.TryParse(btn_mountain_04_plus.GetComponentInChildren<TMP_Text>().text, out number);
        s4 = s4 + number;
        int.TryParse(btn_wood_04.GetComponentInChildren<TMP_Text>().text, out number);
        s4 = s4 + number;
        int.TryParse(btn_wood_04_plus.GetComponentInChildren<TMP_Text>().text, out number);
        s4 = s4 + number;
        int.TryParse(btn_savana_04.GetComponentInChildren<TMP_Text>().text, out number);
        s4 = s4 + number;
        int.TryParse(btn_savana_04_plus.GetComponentInChildren<TMP_Text>().text, out number);
        s4 = s4 + number;
        int.TryParse(btn_grass_04.GetComponentInChildren<TMP_Text>().text, out number);
        s4 = s4 + number;
        int.TryParse(btn_grass_04_plus.GetComponentInChildren<TMP_Text>().text, out number);
        s4 = s4 + number;
        int.TryParse(btn_water_04.GetComponentInChildren<TMP_Text>().text, out number);
        s4 = s4 + number;
        int.TryParse(btn_water_04_plus.GetComponentInChildren<TMP_Text>().text, out number);
        s4 = s4 + number;

        // Like Sum_animals, this rewrites every column's subtotal, including a column that was
        // just erased.
        txt_biom_01.text = s1.ToString();
        txt_biom_02.text = s2.ToString();
        txt_biom_03.text = s3.ToString();
        txt_biom_04.text = s4.ToString();
        // Grand totals depend on these biome texts, so they are refreshed immediately.
        Sum_Total();
    }

    /// <summary>
    /// Builds each grand total from the displayed animal and biome subtotals plus the cone cell,
    /// not from the individual cells. It is therefore only current when Sum_animals and Sum_bioms
    /// have run since the last cell change. Subtotals "10" and "9" with cone "2" give "21", and an
    /// empty subtotal counts as 0.
    /// </summary>
    public void Sum_Total()
    {
        int s1 = 0;
        int s2 = 0;
        int s3 = 0;
        int s4 = 0;
        int number = 0;

        // Reads the subtotal text that Sum_animals wrote, not the animal cells.
        int.TryParse(txt_animals_01.text, out number);
        s1 = s1 + number;
        int.TryParse(txt_biom_01.text, out number);
        s1 = s1 + number;
        // Cones have no subtotal of their own, so each is read straight from its button.
        int.TryParse(btn_cone_01.GetComponentInChildren<TMP_Text>().text, out number);
        s1 = s1 + number;

        int.TryParse(txt_animals_02.text, out number);
        s2 = s2 + number;
        int.TryParse(txt_biom_02.text, out number);
        s2 = s2 + number;
        int.TryParse(btn_cone_02.GetComponentInChildren<TMP_Text>().text, out number);
        s2 = s2 + number;

        int.TryParse(txt_animals_03.text, out number);
        s3 = s3 + number;
        int.TryParse(txt_biom_03.text, out number);
        s3 = s3 + number;
        int.TryParse(btn_cone_03.GetComponentInChildren<TMP_Text>().text, out number);
        s3 = s3 + number;

        int.TryParse(txt_animals_04.text, out number);
        s4 = s4 + number;
        int.TryParse(txt_biom_04.text, out number);
        s4 = s4 + number;
        int.TryParse(btn_cone_04.GetComponentInChildren<TMP_Text>().text, out number);
        s4 = s4 + number;

        // Written for all four columns at once, even when only one column changed.
        txt_sum_01.text = s1.ToString();
        txt_sum_02.text = s2.ToString();
        txt_sum_03.text = s3.ToString();
        txt_sum_04.text = s4.ToString();
    }

    /// <summary>
    /// Saves the sheet as one Game only when every player passes CheckIfPlayerFilled; otherwise
    /// nothing is saved and each failing player is reported. Texts are saved as they stand, so an
    /// all-empty player is saved with an empty name and empty point strings. The per-player lists
    /// must already have been built by FillButtons in Start.
    /// </summary>
    public void FinnishGame()
    {
        DateTime dateAndTime = DateTime.Now;
        // Evaluation stops at the first player that fails. The reporting code further down checks
        // all four players again.
        if (CheckIfPlayerFilled(buttons_player01, texts_player01) && CheckIfPlayerFilled(buttons_player02, texts_player02)
            && CheckIfPlayerFilled(buttons_player03, texts_player03) && CheckIfPlayerFilled(buttons_player04, texts_player04))
        {
            //pro hru v celku
            Game gm = new Game();

            //pro hrace 1
            Player pl_01 = new Player();
            // The nickname is the raw text of the name cell, which is empty if the name was never
            // set.
            pl_01.SetNickname(btn_name_01.GetComponentInChildren<TMP_Text>().text);
            GamePlayed gamePlayed = new GamePlayed();

            //ziskat datum a cas ukonceni
            gamePlayed.SetTimeStart(timeStart);
            // Every player's entry gets the same start stamp from the sheet. If no edit ever
            // stamped it, these are the empty strings set in Start.
            gamePlayed.SetDateStart(dateStart);
            // The clock is read again for each player, so the end times of the four entries can
            // differ by a minute when saving crosses a minute boundary.
            dateAndTime = DateTime.Now;
            // Same formats as the start stamp, hour:minute and year.month.day without zero
            // padding.
            gamePlayed.SetTimeEnd(dateAndTime.Hour.ToString() + ":" + dateAndTime.Minute.ToString());
            gamePlayed.SetDateEnd(dateAndTime.Year.ToString() + "." + dateAndTime.Month.ToString() + "." + dateAndTime.Day.ToString());
            //vypocti delku hry: (mozno udelat az v panelu summary)
            gamePlayed.CalculateGameDurationInMinutes();

            // Points are passed as the cell strings, not parsed here.
            // CalculateGameDurationInMinutes has already run with the start and end stamps set
            // above, so it must stay after those four setters.
            gamePlayed.SetGrizzlyPoints(btn_grizzly_01.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetWapityPoints(btn_wapity_01.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetSalmonPoints(btn_salmon_01.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetBuzzardPoints(btn_buzzard_01.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetFoxPoints(btn_fox_01.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetMountainPoints(btn_mountain_01.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetMountainPlusPoints(btn_mountain_01_plus.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetWoodPoints(btn_wood_01.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetWoodPlusPoints(btn_wood_01_plus.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetSavanaPoints(btn_savana_01.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetSavanaPlusPoints(btn_savana_01_plus.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetGrassPoints(btn_grass_01.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetGrassPlusPoints(btn_grass_01_plus.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetWaterPoints(btn_water_01.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetWaterPlusPoints(btn_water_01_plus.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetConePoints(btn_cone_01.GetComponentInChildren<TMP_Text>().text);
            // The same GamePlayed instance is given to the player and to the game.
            pl_01.AddGamePlayed(gamePlayed);

            //pro gm dat odehranou hru:
            gm.AddGamePlayed(gamePlayed);

            //pro hrace 2
            Player pl_02 = new Player();
            // Columns 2 to 4 repeat the same steps with their own cells, each with a fresh Player
            // and GamePlayed.
            pl_02.SetNickname(btn_name_02.GetComponentInChildren<TMP_Text>().text);
            gamePlayed = new GamePlayed();

            //ziskat datum a cas ukonceni
            gamePlayed.SetTimeStart(timeStart);
            gamePlayed.SetDateStart(dateStart);
            dateAndTime = DateTime.Now;
            gamePlayed.SetTimeEnd(dateAndTime.Hour.ToString() + ":" + dateAndTime.Minute.ToString());
            gamePlayed.SetDateEnd(dateAndTime.Year.ToString() + "." + dateAndTime.Month.ToString() + "." + dateAndTime.Day.ToString());
            //vypocti delku hry: (mozno udelat az v panelu summary)
            gamePlayed.CalculateGameDurationInMinutes();

            gamePlayed.SetGrizzlyPoints(btn_grizzly_02.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetWapityPoints(btn_wapity_02.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetSalmonPoints(btn_salmon_02.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetBuzzardPoints(btn_buzzard_02.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetFoxPoints(btn_fox_02.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetMountainPoints(btn_mountain_02.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetMountainPlusPoints(btn_mountain_02_plus.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetWoodPoints(btn_wood_02.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetWoodPlusPoints(btn_wood_02_plus.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetSavanaPoints(btn_savana_02.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetSavanaPlusPoints(btn_savana_02_plus.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetGrassPoints(btn_grass_02.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetGrassPlusPoints(btn_grass_02_plus.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetWaterPoints(btn_water_02.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetWaterPlusPoints(btn_water_02_plus.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetConePoints(btn_cone_02.GetComponentInChildren<TMP_Text>().text);
            // Entries are added to gm in column order from 1 to 4. Load_values_partial relies on
            // this when it reads them back by position.
            pl_02.AddGamePlayed(gamePlayed);

            //pro gm dat odehranou hru
            gm.AddGamePlayed(gamePlayed);

            //pro hrace 3
            Player pl_03 = new Player();
            pl_03.SetNickname(btn_name_03.GetComponentInChildren<TMP_Text>().text);
            gamePlayed = new GamePlayed();

            //ziskat datum a cas ukonceni
            gamePlayed.SetTimeStart(timeStart);
            gamePlayed.SetDateStart(dateStart);
            dateAndTime = DateTime.Now;
            gamePlayed.SetTimeEnd(dateAndTime.Hour.ToString() + ":" + dateAndTime.Minute.ToString());
            gamePlayed.SetDateEnd(dateAndTime.Year.ToString() + "." + dateAndTime.Month.ToString() + "." + dateAndTime.Day.ToString());
            //vypocti delku hry: (mozno udelat az v panelu summary)
            gamePlayed.CalculateGameDurationInMinutes();

            gamePlayed.SetGrizzlyPoints(btn_grizzly_03.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetWapityPoints(btn_wapity_03.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetSalmonPoints(btn_salmon_03.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetBuzzardPoints(btn_buzzard_03.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetFoxPoints(btn_fox_03.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetMountainPoints(btn_mountain_03.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetMountainPlusPoints(btn_mountain_03_plus.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetWoodPoints(btn_wood_03.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetWoodPlusPoints(btn_wood_03_plus.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetSavanaPoints(btn_savana_03.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetSavanaPlusPoints(btn_savana_03_plus.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetGrassPoints(btn_grass_03.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetGrassPlusPoints(btn_grass_03_plus.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetWaterPoints(btn_water_03.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetWaterPlusPoints(btn_water_03_plus.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetConePoints(btn_cone_03.GetComponentInChildren<TMP_Text>().text);
            pl_03.AddGamePlayed(gamePlayed);

            //pro gm dat odehranou hru:
            gm.AddGamePlayed(gamePlayed);

            //pro hrace 4
            Player pl_04 = new Player();
            pl_04.SetNickname(btn_name_04.GetComponentInChildren<TMP_Text>().text);
            gamePlayed = new GamePlayed();

            //ziskat datum a cas ukonceni
            gamePlayed.SetTimeStart(timeStart);
            gamePlayed.SetDateStart(dateStart);
            dateAndTime = DateTime.Now;
            gamePlayed.SetTimeEnd(dateAndTime.Hour.ToString() + ":" + dateAndTime.Minute.ToString());
            gamePlayed.SetDateEnd(dateAndTime.Year.ToString() + "." + dateAndTime.Month.ToString() + "." + dateAndTime.Day.ToString());
            //vypocti delku hry: (mozno udelat az v panelu summary)
            gamePlayed.CalculateGameDurationInMinutes();

            gamePlayed.SetGrizzlyPoints(btn_grizzly_04.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetWapityPoints(btn_wapity_04.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetSalmonPoints(btn_salmon_04.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetBuzzardPoints(btn_buzzard_04.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetFoxPoints(btn_fox_04.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetMountainPoints(btn_mountain_04.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetMountainPlusPoints(btn_mountain_04_plus.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetWoodPoints(btn_wood_04.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetWoodPlusPoints(btn_wood_04_plus.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetSavanaPoints(btn_savana_04.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetSavanaPlusPoints(btn_savana_04_plus.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetGrassPoints(btn_grass_04.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetGrassPlusPoints(btn_grass_04_plus.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetWaterPoints(btn_water_04.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetWaterPlusPoints(btn_water_04_plus.GetComponentInChildren<TMP_Text>().text);
            gamePlayed.SetConePoints(btn_cone_04.GetComponentInChildren<TMP_Text>().text);
            // The fourth entry completes the Game, which then holds the players in sheet order.
            pl_04.AddGamePlayed(gamePlayed);

            //pro gm dat odehranou hru
            gm.AddGamePlayed(gamePlayed);

            //pro gm ulozit hru
            gm.Save();

            //Ulozit jmena pro obsazeni v dalsi hre:
            Panel_change_name.GetComponent<PanelChangeName>().SaveNames(pl_01.GetNickname(), pl_02.GetNickname(), pl_03.GetNickname(), pl_04.GetNickname());

            // Reached only after Save and SaveNames. Hiding the button stops it offering a save
            // for this sheet until Random_values or a new sheet shows it again.
            btn_finnish.gameObject.SetActive(false);
            // Returns so that the warning checks below do not run after a successful save.
            return;
        }

        //Pokud nejsou vyplneni je teprve potreba zobrazit panel informujici, komu se chybi vyplnit data o hraci.
        if (!CheckIfPlayerFilled(buttons_player01, texts_player01))
        {
            // The panel is activated before each message. With several failing players, each gets
            // its own EntryInformation call in column order, so player 4's call comes last.
            Panel_finnish.gameObject.SetActive(true);
            // Index 0 is the name button: a named player is reported by name, an unnamed one by
            // column number.
            if (buttons_player01[0].GetComponentInChildren<TMP_Text>().text.Length > 0)
            {
                string name = buttons_player01[0].GetComponentInChildren<TMP_Text>().text;
                // The column number goes with the message, whichever form of the message is used.
                Panel_finnish.GetComponent<PanelFinnish>().EntryInformation("Hráč " + name + " je jen částečně vyplněn!", 1);
            }
            else
            {
                // Fallback message for a player whose name cell is empty.
                Panel_finnish.GetComponent<PanelFinnish>().EntryInformation("Hráč 1 je jen částečně vyplněn!", 1);
            }
        }
        // Same report for column 2; each column is checked independently of the others.
        if (!CheckIfPlayerFilled(buttons_player02, texts_player02))
        {
            Panel_finnish.gameObject.SetActive(true);
            if (buttons_player02[0].GetComponentInChildren<TMP_Text>().text.Length > 0)
            {
                string name = buttons_player02[0].GetComponentInChildren<TMP_Text>().text;
                Panel_finnish.GetComponent<PanelFinnish>().EntryInformation("Hráč " + name + " je jen částečně vyplněn!", 2);
            }
            else
            {
                Panel_finnish.GetComponent<PanelFinnish>().EntryInformation("Hráč 2 je jen částečně vyplněn!", 2);
            }
        }
        if (!CheckIfPlayerFilled(buttons_player03, texts_player03))
        {
            Panel_finnish.gameObject.SetActive(true);
            if (buttons_player03[0].GetComponentInChildren<TMP_Text>().text.Length > 0)
            {
                string name = buttons_player03[0].GetComponentInChildren<TMP_Text>().text;
                Panel_finnish.GetComponent<PanelFinnish>().EntryInformation("Hráč " + name + " je jen částečně vyplněn!", 3);
            }
            else
            {
                Panel_finnish.GetComponent<PanelFinnish>().EntryInformation("Hráč 3 je jen částečně vyplněn!", 3);
            }
        }
        // Column 4's report, if any, is the last EntryInformation call the panel receives.
        if (!CheckIfPlayerFilled(buttons_player04, texts_player04))
        {
            Panel_finnish.gameObject.SetActive(true);
            if (buttons_player04[0].GetComponentInChildren<TMP_Text>().text.Length > 0)
            {
                string name = buttons_player04[0].GetComponentInChildren<TMP_Text>().text;
                Panel_finnish.GetComponent<PanelFinnish>().EntryInformation("Hráč " + name + " je jen částečně vyplněn!", 4);
            }
            else
            {
                Panel_finnish.GetComponent<PanelFinnish>().EntryInformation("Hráč 4 je jen částečně vyplněn!", 4);
            }
        }
    }

    //metoda pro kontrolu vyplneni hraca. vstupem je seznam buttonu pro jednotlive zadavane hodnoty a seznam textu obsahujici ostatni hodnoty (vysledky "TXT")    
    private bool CheckIfPlayerFilled(List<Button> btns, List<TMP_Text> txts)
    {
        // allFilled stays true only if no cell and no total is empty, and allEmpty stays true only
        // if all of them are empty. With these non-empty lists the two flags cannot both be true,
        // so a player passes when fully filled or fully empty and fails when mixed.
        bool allFilled = true; //promenna pro kontrolu vyplneni hraca v butonech
        bool allEmpty = true;    //promenna pro kontrolu nevyplneni pole v butonech.

        // Stops at the first empty button text. The totals loop below can still clear allFilled.
        for (int i = 0; i < btns.Count; i++)
        {
            if (btns[i].GetComponentInChildren<TMP_Text>().text.Length == 0)
            {
                allFilled = false;
                break;
            }
        }
        // An empty total also counts as unfilled, which happens only after ErrasePlayerData and
        // before the next sum.
        for (int j = 0; j < txts.Count; j++)
        {
            if (txts[j].text.Length == 0)
            {
                allFilled = false;
                break;
            }
        }

        // A second pass over the same lists for the opposite test: any text at all ends allEmpty.
        for (int i = 0; i < btns.Count; i++)
        {
            if (btns[i].GetComponentInChildren<TMP_Text>().text.Length > 0)
            {
                allEmpty = false;
                break;
            }
        }
        // Totals count here too. After any sum they hold "0", so a player counts as empty only
        // between ErrasePlayerData and the next sum.
        for (int j = 0; j < txts.Count; j++)
        {
            if (txts[j].text.Length > 0)
            {
                allEmpty = false;
                break;
            }
        }

        // Works as allFilled != allEmpty. Name and all 16 score cells set, with totals present,
        // gives allFilled true and allEmpty false, so the player passes. One empty cell with the
        // rest filled makes both flags false, so the player fails.
        if ((allFilled && !allEmpty) || (!allFilled && allEmpty))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    //metoda pro vycisteni hracovych dat
    public void ErrasePlayerData(int playerNumber)
    {
        // Sets every cell of one column, the name included, and its three totals to empty text, so
        // the player then passes CheckIfPlayerFilled as all empty. The sums are not rerun, so the
        // totals stay empty until the next Sum_ call writes numbers back. Any value other than 1
        // to 4 changes nothing.
        if (playerNumber == 1)
        {
            for (int i = 0; i < buttons_player01.Count; i++)
            {
                // Clears all 17 buttons, so the name is lost along with the scores.
                buttons_player01[i].GetComponentInChildren<TMP_Text>().text = "";
            }
            for (int j = 0; j < texts_player01.Count; j++)
            {
                // Empty totals are what let this player pass as all empty; a "0" would make the
                // player fail.
                texts_player01[j].text = "";
            }
            // Returns once the chosen column is done, so each call clears only one player.
            return;
        }
        if (playerNumber == 2)
        {
            for (int i = 0; i < buttons_player02.Count; i++)
            {
                buttons_player02[i].GetComponentInChildren<TMP_Text>().text = "";
            }
            for (int j = 0; j < texts_player02.Count; j++)
            {
                texts_player02[j].text = "";
            }
            return;
        }
        if (playerNumber == 3)
        {
            for (int i = 0; i < buttons_player03.Count; i++)
            {
                buttons_player03[i].GetComponentInChildren<TMP_Text>().text = "";
            }
            for (int j = 0; j < texts_player03.Count; j++)
            {
                texts_player03[j].text = "";
            }
            return;
        }
        // No return is needed after the last column; an unmatched number falls through all four
        // checks.
        if (playerNumber == 4)
        {
            for (int i = 0; i < buttons_player04.Count; i++)
            {
                buttons_player04[i].GetComponentInChildren<TMP_Text>().text = "";
            }
            for (int j = 0; j < texts_player04.Count; j++)
            {
                texts_player04[j].text = "";
            }
        }
    }

    public void ShowPanelBack()
    {
        // Reads the same read-only flag that Start used to choose how the sheet was set up.
        if (appManager.LoadPrefsReadOnly() == 1)
        {
            // In read-only mode the sheet is left through PlayeadGames, with no panel shown.
            appManager.PlayeadGames();
        }
        else
        {
            // Outside read-only mode, only Panel_back is shown here, and the sheet stays as it is.
            Panel_back.gameObject.SetActive(true);
        }
    }
}
