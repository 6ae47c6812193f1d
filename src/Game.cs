/*
 * Keeps one session as start and end date/time strings plus a list of GamePlayed entries, and
 * stores it as a text file named Game_<n>.txt in a Saves folder under the app's persistent data
 * path. Save sets n to one more than the highest number already in that folder, writes n into
 * every GamePlayed, then writes the text that CreateGameString builds. LoadAllGames reads each
 * file back through GetGameFromString, which expects the exact line layout produced by
 * CreateGameString and GamePlayed.CreateGamePlayedString, with four player blocks.
 * CalculateGameDurationInMinutes only stores its result, so call it after the end date and time
 * are set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class Game
{
    /// <summary>
    /// Per-player results for this session, in the order they were added; CreateGameString writes
    /// the blocks in the same order.
    /// </summary>
    private List<GamePlayed> GamesPlayed;
    /// <summary>
    /// Dates are held as Year.Month.Day and times as Hour:Minute, the formats that
    /// CalculateGameDurationInMinutes splits on '.' and ':'.
    /// </summary>
    private String dateEnd;
    private String timeEnd;
    private String dateStart;
    private String timeStart;
    /// <summary>
    /// Filled only by CalculateGameDurationInMinutes or by loading, so it does not follow later
    /// changes to the times.
    /// </summary>
    private int gameDurationMinutes;
    /// <summary>
    /// Set from the GAME header line on load; Save does not write to it.
    /// </summary>
    private int gameNumber;
    public Game()
    {
        // Start and end get the same moment, so the duration is 0 until an end is set. The numbers
        // are not zero-padded, so five past nine is stored as "9:5".
        DateTime timeStamp = DateTime.Now;
        this.timeStart = "" + timeStamp.Hour + ":" + timeStamp.Minute;
        this.dateStart = "" + timeStamp.Year + "." + timeStamp.Month + "." + timeStamp.Day;
        this.timeEnd = "" + timeStamp.Hour + ":" + timeStamp.Minute;
        this.dateEnd = "" + timeStamp.Year + "." + timeStamp.Month + "." + timeStamp.Day;
        this.GamesPlayed = new List<GamePlayed>();
        this.gameNumber = 0;
    }
    public void SetTimeEnd(String value)
    {
        this.timeEnd = value;
    }
    public String GetTimeEnd()
    {
        return timeEnd;
    }
    public void SetDateEnd(String value)
    {
        this.dateEnd = value;
    }
    public String GetDateEnd()
    {
        return dateEnd;
    }
    public void SetTimeStart(String value)
    {
        this.timeStart = value;
    }
    public String GetTimeStart()
    {
        return timeStart;
    }
    public void SetDateStart(String value)
    {
        this.dateStart = value;
    }
    public String GetDateStart()
    {
        return dateStart;
    }
    public void CalculateGameDurationInMinutes()
    {
        int years = 0;
        int months = 0;
        int days = 0;
        int hours = 0;
        int minutes = 0;
        int duration = 0;

        // Each field is subtracted on its own and then weighted, so negative parts cancel: from
        // 23:50 to 0:10 with the day field one higher gives 1*1440 - 23*60 - 40 = 20 minutes.
        String[] d_s = this.dateStart.Split(".");
        String[] d_e = this.dateEnd.Split(".");
        String[] t_s = this.timeStart.Split(":");
        String[] t_e = this.timeEnd.Split(":");

        years = int.Parse(d_e[0]) - int.Parse(d_s[0]);
        months = int.Parse(d_e[1]) - int.Parse(d_s[1]);
        days = int.Parse(d_e[2]) - int.Parse(d_s[2]);
        hours = int.Parse(t_e[0]) - int.Parse(t_s[0]);
        minutes = int.Parse(t_e[1]) - int.Parse(t_s[1]);

        // A year counts as 365 days and a month as 30 days, whatever the real month lengths are.
        duration = years * 365 * 24 * 60;
        duration += months * 30 * 24 * 60;
        duration += days * 24 * 60;
        duration += hours * 60;
        duration += minutes;
        this.gameDurationMinutes = duration;
    }
    public int GetGameDurationInMinutes()
    {
        return this.gameDurationMinutes;
    }
    public void AddGamePlayed(GamePlayed gamePlayed)
    {
        this.GamesPlayed.Add(gamePlayed);
    }
    /// <summary>
    /// Returns the stored list itself, so a caller that changes it changes this game.
    /// </summary>
    public List<GamePlayed> GetGamePlayed()
    {
        return this.GamesPlayed;
    }
    public void SetGameNumber(int value)
    {
        this.gameNumber = value;
    }
    public int GetGameNumber()
    {
        return this.gameNumber;
    }
    public String GetStatsShort()
    {
        String stats = "";
        return stats;
    }
    public String GetStatsLong()
    {
        String stats = "";
        return stats;
    }
    /// <summary>
    /// Compares the last GamePlayed entry of each given player. Because max starts at -1 and the
    /// test is &gt;=, a total of 0 still counts and on a tie the later player wins: totals 12, 15,
    /// 15 return the third player.
    /// </summary>
    public Player GetBestPlayer(List<Player> players)
    {
        int max = -1;
        int index = -1;
        for (int i = 0; i < players.Count; i++)
        {
            if (players[i].GetGamePlayed()[players[i].GetGamePlayed().Count - 1].GetTotalPoints() >= max)
            {
                max = players[i].GetGamePlayed()[players[i].GetGamePlayed().Count - 1].GetTotalPoints();
                index = i;
            }
        }

        return players[index];
    }
    /// <summary>
    /// Scans this game's own entries instead of a player list; the strict &gt; with max starting at
    /// 0 keeps the first of equal totals, and only a total above zero can be chosen.
    /// </summary>
    public Player GetBestPlayer()
    {
        int max = 0;
        int index = -1;
        for (int i = 0; i < this.GamesPlayed.Count; i++)
        {
            if (this.GamesPlayed[i].GetTotalPoints() > max)
            {
                max = this.GamesPlayed[i].GetTotalPoints();
                index = i;
            }
        }
        return this.GamesPlayed[index].GetPlayer();
    }
    public void Save()
    {
        String game = "";
        int primaryKey = 1;
        // Save and LoadAllGames build the same folder path, so every save shares one folder.
        String destinationFile = Application.persistentDataPath + "/Saves/";
        //CHECK DESTINATION FILE

        if (!Directory.Exists(destinationFile))
        {
            Directory.CreateDirectory(destinationFile);
            primaryKey = 1;
        }
        else
        {
            // Numbers are read from names such as Game_7.txt: splitting on '_' gives "7.txt", and
            // splitting that on '.' gives 7, so the next save becomes Game_8.txt. Every file in
            // the folder must follow this pattern, because a name without '_' or without a number
            // there makes the parse throw.
            string[] files = Directory.GetFiles(destinationFile);
            int maxValue = 0;
            if (files.Length != 0)
            {
                for (int i = 0; i < files.Length; i++)
                {
                    int newMax = int.Parse(Path.GetFileName(files[i]).Split("_")[1].Split(".")[0]);
                    if (newMax >= maxValue)
                    {
                        maxValue = newMax;
                    }
                }
                // Gaps are not reused: with Game_2 and Game_5 present, the next key is 6.
                primaryKey = maxValue + 1;
            }
            else
            {
                primaryKey = 1;
            }
        }
        // The entries in memory get the same number as the file name; on disk only the header line
        // stores it.
        for (int i = 0; i < GamesPlayed.Count; i++)
        {
            GamesPlayed[i].SetGameNumber(primaryKey);
        }

        game = CreateGameString(primaryKey);
        // WriteAllText replaces any file with the same name, so the key chosen above is what keeps
        // saves apart.
        File.WriteAllText(Application.persistentDataPath + "/Saves/Game_" + primaryKey + ".txt", game);
    }
    /// <summary>
    /// Builds one Game per file in the Saves folder, and returns an empty list when the folder is
    /// missing or empty. It reads no state of this instance, so a fresh Game can be used just to
    /// call it.
    /// </summary>
    public List<Game> LoadAllGames()
    {
        List<Game> games = new List<Game>();
        String destinationFile = Application.persistentDataPath + "/Saves/";
        //Загружю все сейвы
        if (Directory.Exists(destinationFile))
        {
            string[] files = Directory.GetFiles(destinationFile);
            if (files.Length != 0)
            {
                for (int i = 0; i < files.Length; i++)
                {
                    // Each file is read whole and passed to GetGameFromString; a file that is not
                    // in the saved layout makes the load throw.
                    string[] file = File.ReadAllLines(files[i]);
                    Game game = GetGameFromString(file);
                    games.Add(game);
                }

            }
        }

        return games;
    }
    public Game GetGameFromString(String[] str)
    {
        Game game = new Game();

        // "GAME 7" splits on the space into "GAME" and "7".
        int gameNumber = int.Parse(str[0].Split(' ')[1]);

        game.SetGameNumber(gameNumber);

        // The new Game's private fields are set directly, which works because this method belongs
        // to the same class.
        game.timeStart = str[1];
        game.dateStart = str[2];
        game.timeEnd = str[3];
        game.dateEnd = str[4];

        GamePlayed gamePlayed = new GamePlayed();

        // Inside a block the order is end date, end time, start date, start time, duration, name,
        // email, nickname, so offsets 0-3 go to the matching setters.
        gamePlayed.SetDateEnd(str[5]);
        gamePlayed.SetTimeEnd(str[6]);
        gamePlayed.SetDateStart(str[7]);
        gamePlayed.SetTimeStart(str[8]);
        // Each block's duration line goes into the Game, not into the GamePlayed, and each block
        // overwrites it, so the fourth block's value is the one kept.
        game.gameDurationMinutes = int.Parse(str[9]);
        // The lines holding name, nickname and email are passed in that order, which differs from
        // the saved order of name, email, nickname.
        gamePlayed.SetPlayer(new Player(str[10], str[12], str[11]));
        gamePlayed.SetGameNumber(gameNumber);
        gamePlayed.SetGrizzlyPoints(str[13]);
        gamePlayed.SetWapityPoints(str[14]);
        gamePlayed.SetSalmonPoints(str[15]);
        gamePlayed.SetBuzzardPoints(str[16]);
        gamePlayed.SetFoxPoints(str[17]);

        // Offset 18 (the animal sum) is skipped because the animal setters recompute it.
        gamePlayed.SetMountainPoints(str[19]);
        gamePlayed.SetMountainPlusPoints(str[20]);
        gamePlayed.SetWoodPoints(str[21]);
        gamePlayed.SetWoodPlusPoints(str[22]);
        gamePlayed.SetSavanaPoints(str[23]);
        gamePlayed.SetSavanaPlusPoints(str[24]);
        gamePlayed.SetGrassPoints(str[25]);
        gamePlayed.SetGrassPlusPoints(str[26]);
        gamePlayed.SetWaterPoints(str[27]);
        gamePlayed.SetWaterPlusPoints(str[28]);

        // Offsets 29 and 30 (the biome and plus sums) are skipped because the setters rebuild
        // them. Cone points are set last because only SetConePoints recomputes the total from the
        // sums already stored; the saved total at offset 32 is not read.
        gamePlayed.SetConePoints(str[31]);

        game.AddGamePlayed(gamePlayed);//add to game

        gamePlayed = new GamePlayed();

        gamePlayed.SetDateEnd(str[34]);
        gamePlayed.SetTimeEnd(str[35]);
        gamePlayed.SetDateStart(str[36]);
        gamePlayed.SetTimeStart(str[37]);
        game.gameDurationMinutes = int.Parse(str[38]);
        gamePlayed.SetPlayer(new Player(str[39], str[41], str[40]));
        gamePlayed.SetGameNumber(gameNumber);
        gamePlayed.SetGrizzlyPoints(str[42]);
        gamePlayed.SetWapityPoints(str[43]);
        gamePlayed.SetSalmonPoints(str[44]);
        gamePlayed.SetBuzzardPoints(str[45]);
        gamePlayed.SetFoxPoints(str[46]);

        gamePlayed.SetMountainPoints(str[48]);
        gamePlayed.SetMountainPlusPoints(str[49]);
        gamePlayed.SetWoodPoints(str[50]);
        gamePlayed.SetWoodPlusPoints(str[51]);
        gamePlayed.SetSavanaPoints(str[52]);
        gamePlayed.SetSavanaPlusPoints(str[53]);
        gamePlayed.SetGrassPoints(str[54]);
        gamePlayed.SetGrassPlusPoints(str[55]);
        gamePlayed.SetWaterPoints(str[56]);
        gamePlayed.SetWaterPlusPoints(str[57]);

        gamePlayed.SetConePoints(str[60]);

        game.AddGamePlayed(gamePlayed);//add to game

        gamePlayed = new GamePlayed();

        gamePlayed.SetDateEnd(str[63]);
        gamePlayed.SetTimeEnd(str[64]);
        gamePlayed.SetDateStart(str[65]);
        gamePlayed.SetTimeStart(str[66]);
        game.gameDurationMinutes = int.Parse(str[67]);
        gamePlayed.SetPlayer(new Player(str[68], str[70], str[69]));
        gamePlayed.SetGameNumber(gameNumber);
        gamePlayed.SetGrizzlyPoints(str[71]);
        gamePlayed.SetWapityPoints(str[72]);
        gamePlayed.SetSalmonPoints(str[73]);
        gamePlayed.SetBuzzardPoints(str[74]);
        gamePlayed.SetFoxPoints(str[75]);

        gamePlayed.SetMountainPoints(str[77]);
        gamePlayed.SetMountainPlusPoints(str[78]);
        gamePlayed.SetWoodPoints(str[79]);
        gamePlayed.SetWoodPlusPoints(str[80]);
        gamePlayed.SetSavanaPoints(str[81]);
        gamePlayed.SetSavanaPlusPoints(str[82]);
        gamePlayed.SetGrassPoints(str[83]);
        gamePlayed.SetGrassPlusPoints(str[84]);
        gamePlayed.SetWaterPoints(str[85]);
        gamePlayed.SetWaterPlusPoints(str[86]);

        gamePlayed.SetConePoints(str[89]);

        game.AddGamePlayed(gamePlayed);//add to game

        gamePlayed = new GamePlayed();

        gamePlayed.SetDateEnd(str[92]);
        gamePlayed.SetTimeEnd(str[93]);
        gamePlayed.SetDateStart(str[94]);
        gamePlayed.SetTimeStart(str[95]);
        game.gameDurationMinutes = int.Parse(str[96]);
        gamePlayed.SetPlayer(new Player(str[97], str[99], str[98]));
        gamePlayed.SetGameNumber(gameNumber);
        gamePlayed.SetGrizzlyPoints(str[100]);
        gamePlayed.SetWapityPoints(str[101]);
        gamePlayed.SetSalmonPoints(str[102]);
        gamePlayed.SetBuzzardPoints(str[103]);
        gamePlayed.SetFoxPoints(str[104]);

        gamePlayed.SetMountainPoints(str[106]);
        gamePlayed.SetMountainPlusPoints(str[107]);
        gamePlayed.SetWoodPoints(str[108]);
        gamePlayed.SetWoodPlusPoints(str[109]);
        gamePlayed.SetSavanaPoints(str[110]);
        gamePlayed.SetSavanaPlusPoints(str[111]);
        gamePlayed.SetGrassPoints(str[112]);
        gamePlayed.SetGrassPlusPoints(str[113]);
        gamePlayed.SetWaterPoints(str[114]);
        gamePlayed.SetWaterPlusPoints(str[115]);

        gamePlayed.SetConePoints(str[118]);

        game.AddGamePlayed(gamePlayed);
        //in the game
        return game;
    }
    //Game_Info_Start
    public String CreateGameString(int gameNumber)
    {
        String game = "";

        // The header puts time before date for both start and end, unlike the date-first order
        // inside player blocks; GetGameFromString depends on both orders.
        game = "GAME " + gameNumber + "\r\n";
        game += timeStart + "\r\n";
        game += dateStart + "\r\n";
        game += timeEnd + "\r\n";
        game += dateEnd + "\r\n";
        //Game_Info_End
        for (int i = 0; i < this.GamesPlayed.Count; i++)
        {
            // Each block already ends in "\r\n", so this adds an empty line after it; that is why
            // GetGameFromString moves 29 lines per player.
            game += GamesPlayed[i].CreateGamePlayedString() + "\r\n";
        }
        return game;
    }
}
