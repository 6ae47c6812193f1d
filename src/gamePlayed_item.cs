/*
 * One row of the saved-games list: LoadGamePlayedParameters shows the game number and the first
 * four players' nicknames and totals, and LoadGame asks appManager to reopen that game.
 */
using TMPro;
using UnityEngine;

public class gamePlayed_item : MonoBehaviour
{
    public AppManager appManager;
    public TMP_Text gameNumber, player01, player02, player03, player04, points01, points02, points03, points04;
    private Game game;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Both prefs are stored before NewGame is called; LoadGamePlayedParameters must already have
    /// set game, or its number cannot be read.
    /// </summary>
    public void LoadGame()
    {
        appManager.SavePrefsReadOnly(1);
        int value = this.game.GetGameNumber();
        appManager.SavePrefsGameToRead(value);
        appManager.NewGame();
    }

    /// <summary>
    /// Reads indexes 0 to 3 directly, so the game needs at least four GamePlayed entries, which
    /// GetGameFromString always builds.
    /// </summary>
    public void LoadGamePlayedParameters(Game gp)
    {
        this.game = gp;
        gameNumber.text = "Game " + this.game.GetGameNumber();
        player01.text = this.game.GetGamePlayed()[0].GetPlayer().GetNickname();
        player02.text = this.game.GetGamePlayed()[1].GetPlayer().GetNickname();
        player03.text = this.game.GetGamePlayed()[2].GetPlayer().GetNickname();
        player04.text = this.game.GetGamePlayed()[3].GetPlayer().GetNickname();
        points01.text = "" + this.game.GetGamePlayed()[0].GetTotalPoints();
        points02.text = "" + this.game.GetGamePlayed()[1].GetTotalPoints();
        points03.text = "" + this.game.GetGamePlayed()[2].GetTotalPoints();
        points04.text = "" + this.game.GetGamePlayed()[3].GetTotalPoints();
    }
}
