using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class PanelOverview : MonoBehaviour
{
    public TMP_Dropdown dropdown_nickname;
    public TMP_Text txt_statistics;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Offers each nickname of the saved games once, in the order found.
    /// </summary>
    public void LoadDropDownMenu(List<Game> games)
    {
        List<string> nicknames = new List<string>();
        for (int i = 0; i < games.Count; i++)
        {
            for (int j = 0; j < games[i].GetGamePlayed().Count; j++)
            {
                string nickname = games[i].GetGamePlayed()[j].GetPlayer().GetNickname();
                if (!nicknames.Contains(nickname))
                {
                    nicknames.Add(nickname);
                }
            }
        }
        dropdown_nickname.ClearOptions();
        dropdown_nickname.AddOptions(nicknames);
    }

    /// <summary>
    /// Shows, for the nickname chosen in the dropdown, the games played, the games won (those whose
    /// GetBestPlayer is that entry's player), the best total and the average total.
    /// </summary>
    public void GetStatistics(List<Game> games)
    {
        string nickname = dropdown_nickname.options[dropdown_nickname.value].text;
        int played = 0;
        int won = 0;
        int best = 0;
        int sum = 0;
        for (int i = 0; i < games.Count; i++)
        {
            for (int j = 0; j < games[i].GetGamePlayed().Count; j++)
            {
                GamePlayed gamePlayed = games[i].GetGamePlayed()[j];
                if (gamePlayed.GetPlayer().GetNickname() == nickname)
                {
                    played++;
                    sum = sum + gamePlayed.GetTotalPoints();
                    if (gamePlayed.GetTotalPoints() > best)
                    {
                        best = gamePlayed.GetTotalPoints();
                    }
                    if (games[i].GetBestPlayer() == gamePlayed.GetPlayer())
                    {
                        won++;
                    }
                }
            }
        }
        txt_statistics.text = "Odehrané hry: " + played + "\nVýhry: " + won + "\nNejlepší skóre: " + best
            + "\nPrůměrné skóre: " + ((double)sum / played).ToString("0.#");
    }
}
