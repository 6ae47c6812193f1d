/*
 * Fills the saved-games screen: on Start it loads every save from disk, creates one list item per
 * game under parentPanel, and passes the same list to the overview panel for its drop-down and
 * statistics.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class GameReviews : MonoBehaviour
{
    public AppManager appManager;
    public GameObject Prefab_game_item, parentPanel;
    public PanelOverview panelOverView;

    private Game game;
    private List<Game> games;
    // Start is called before the first frame update
    void Start()
    {
        // Both prefs are set to 0 through appManager before anything loads; an item's LoadGame
        // later writes 1 and its game number.
        appManager.SavePrefsReadOnly(0);
        appManager.SavePrefsGameToRead(0);
        this.game = new Game();
        this.games = this.game.LoadAllGames();

        LoadGames();
        this.panelOverView.LoadDropDownMenu(this.games);
        // Statistics are requested only when at least one save exists.
        if (this.games.Count > 0)
        {
            panelOverView.GetStatistics(this.games);
        }

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void GetStatistics()
    {
        panelOverView.GetStatistics(this.games);
    }
    public void LoadGames()
    {
        for (int i = 0; i < this.games.Count; i++)
        {
            
            GameObject gmObj = Instantiate(Prefab_game_item, parentPanel.transform);

            gamePlayed_item obj = gmObj.GetComponent<gamePlayed_item>();
            obj.appManager = appManager;
            obj.LoadGamePlayedParameters(this.games[i]);
        }

    }
}
