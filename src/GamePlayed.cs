/*
 * Holds one player's scores for a session plus start and end stamps, and turns them into the
 * 28-line block stored in a save file. Each setter stores its value and then refreshes the derived
 * sums: animal setters update animalsPoints, plain biome setters update biomesPoints, the plus
 * setters update biomesPlusPoints and then biomesPoints, and only the cone setter updates
 * totalPoints. The total is rebuilt only from sums already stored, so cone points must be set
 * after every other score for the total to include them. The string overloads treat an empty
 * string as 0 and pass anything else to int.Parse.
 */
using System;

public class GamePlayed
{
    private String dateEnd;
    private String timeEnd;
    private String dateStart;
    private String timeStart;
    private int gameDurationMinutes;
    /// <summary>
    /// The constructor fills this with a new Player, so it is set before SetPlayer is ever called.
    /// </summary>
    private Player player;
    private int gameNumber;
    private int grizzlyPoints;
    private int wapityPoints;
    private int salmonPoints;
    private int buzzardPoints;
    private int foxPoints;
    /// <summary>
    /// animalsPoints, biomesPoints, biomesPlusPoints and totalPoints are derived: only the Sum
    /// methods write them, and none has a setter of its own.
    /// </summary>
    private int animalsPoints;
    private int mountainsPoints;
    private int mountainsPlusPoints;
    private int woodPoints;
    private int woodPlusPoints;
    private int savanaPoints;
    private int savanaPlusPoints;
    private int grassPoints;
    private int grassPlusPoints;
    private int waterPoints;
    private int waterPlusPoints;
    /// <summary>
    /// biomesPoints includes biomesPlusPoints, so each plus value counts in its own sum and again
    /// in the biome sum.
    /// </summary>
    private int biomesPoints;
    private int biomesPlusPoints;
    private int conePoints;
    private int totalPoints;

    public GamePlayed()
    {
        // As in Game, start and end share one unpadded moment, so a fresh entry spans zero
        // minutes.
        DateTime timeStamp = DateTime.Now;
        this.timeStart = "" + timeStamp.Hour + ":" + timeStamp.Minute;
        this.dateStart = "" + timeStamp.Year + "." + timeStamp.Month + "." + timeStamp.Day;
        this.timeEnd = "" + timeStamp.Hour + ":" + timeStamp.Minute;
        this.dateEnd = "" + timeStamp.Year + "." + timeStamp.Month + "." + timeStamp.Day;
        this.player = new Player();
        this.gameNumber = 0;
        this.grizzlyPoints = 0;
        this.wapityPoints = 0;
        this.salmonPoints = 0;
        this.buzzardPoints = 0;
        this.foxPoints = 0;
        this.animalsPoints = 0;
        this.mountainsPoints = 0;
        this.mountainsPlusPoints = 0;
        this.woodPoints = 0;
        this.woodPlusPoints = 0;
        this.savanaPoints = 0;
        this.savanaPlusPoints = 0;
        this.grassPoints = 0;
        this.grassPlusPoints = 0;
        this.waterPoints = 0;
        this.waterPlusPoints = 0;
        this.biomesPoints = 0;
        this.biomesPlusPoints = 0;
        this.conePoints = 0;
        this.totalPoints = 0;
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
    public void SetPlayer(Player value)
    {
        this.player = value;
    }
    public Player GetPlayer()
    {
        return player;
    }
    public void SetGameNumber(int value)
    {
        this.gameNumber = value;
    }
    public int GetGameNumber()
    {
        return this.gameNumber;
    }
    /// <summary>
    /// Same calculation as in Game: field differences weighted with 365-day years and 30-day
    /// months. Call it after the end stamp is set, because nothing else in this class writes
    /// gameDurationMinutes.
    /// </summary>
    public void CalculateGameDurationInMinutes()
    {
        int years = 0;
        int months = 0;
        int days = 0;
        int hours = 0;
        int minutes = 0;
        int duration = 0;

        String[] d_s = this.dateStart.Split(".");
        String[] d_e = this.dateEnd.Split(".");
        String[] t_s = this.timeStart.Split(":");
        String[] t_e = this.timeEnd.Split(":");

        years = int.Parse(d_e[0]) - int.Parse(d_s[0]);
        months = int.Parse(d_e[1]) - int.Parse(d_s[1]);
        days = int.Parse(d_e[2]) - int.Parse(d_s[2]);
        hours = int.Parse(t_e[0]) - int.Parse(t_s[0]);
        minutes = int.Parse(t_e[1]) - int.Parse(t_s[1]);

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
    /// <summary>
    /// The int overload stores the value as given, including negatives.
    /// </summary>
    public void SetGrizzlyPoints(int value)
    {
        this.grizzlyPoints = value;
        SumAnimal();
    }
    /// <summary>
    /// An empty string means 0; any other text goes to int.Parse, so " " or "x" throws a
    /// FormatException. Null is not accepted, because Length is read first.
    /// </summary>
    public void SetGrizzlyPoints(String value)
    {
        if (value.Length == 0)
        {
            this.grizzlyPoints = 0;
        }
        else
        {
            this.grizzlyPoints = int.Parse(value);
        }
        SumAnimal();
    }
    public int GetGrizzlyPoints()
    {
        return grizzlyPoints;
    }
    public void SetWapityPoints(int value)
    {
        this.wapityPoints = value;
        SumAnimal();
    }
    public void SetWapityPoints(String value)
    {
        if (value.Length == 0)
        {
            this.wapityPoints = 0;
        }
        else
        {
            this.wapityPoints = int.Parse(value);
        }
        SumAnimal();
    }
    public int GetWapityPoints()
    {
        return wapityPoints;
    }
    public void SetSalmonPoints(int value)
    {
        this.salmonPoints = value;
        SumAnimal();
    }
    public void SetSalmonPoints(String value)
    {
        if (value.Length == 0)
        {
            this.salmonPoints = 0;
        }
        else
        {
            this.salmonPoints = int.Parse(value);
        }
        SumAnimal();
    }
    public int GetSalmonPoints()
    {
        return salmonPoints;
    }
    public void SetBuzzardPoints(int value)
    {
        this.buzzardPoints = value;
        SumAnimal();
    }
    public void SetBuzzardPoints(String value)
    {
        if (value.Length == 0)
        {
            this.buzzardPoints = 0;
        }
        else
        {
            this.buzzardPoints = int.Parse(value);
        }
        SumAnimal();
    }
    public int GetBuzzardPoints()
    {
        return buzzardPoints;
    }
    public void SetFoxPoints(int value)
    {
        this.foxPoints = value;
        SumAnimal();
    }
    public void SetFoxPoints(String value)
    {
        if (value.Length == 0)
        {
            this.foxPoints = 0;
        }
        else
        {
            this.foxPoints = int.Parse(value);
        }
        SumAnimal();
    }
    public int GetFoxPoints()
    {
        return foxPoints;
    }


    /// <summary>
    /// Plain biome setters rebuild only biomesPoints and reuse the biomesPlusPoints already stored.
    /// </summary>
    public void SetMountainPoints(int value)
    {
        this.mountainsPoints = value;
        SumBiome();
    }
    public void SetMountainPoints(String value)
    {
        if (value.Length == 0)
        {
            this.mountainsPoints = 0;
        }
        else
        {
            this.mountainsPoints = int.Parse(value);
        }
        SumBiome();
    }
    public int GetMountainPoints()
    {
        return mountainsPoints;
    }
    /// <summary>
    /// SumBiomePlus runs first so that SumBiome adds the new plus total: mountains 5, wood 3 and a
    /// plus of 2 give biomesPlusPoints 2 and biomesPoints 5 + 3 + 2 = 10. Swapping the two calls
    /// would leave biomesPoints one step behind.
    /// </summary>
    public void SetMountainPlusPoints(int value)
    {
        this.mountainsPlusPoints = value;
        SumBiomePlus();
        SumBiome();
    }
    public void SetMountainPlusPoints(String value)
    {
        if (value.Length == 0)
        {
            this.mountainsPlusPoints = 0;
        }
        else
        {
            this.mountainsPlusPoints = int.Parse(value);
        }
        SumBiomePlus();
        SumBiome();
    }
    public int GetMountainPlusPoints()
    {
        return mountainsPlusPoints;
    }
    public void SetWoodPoints(int value)
    {
        this.woodPoints = value;
        SumBiome();
    }
    public void SetWoodPoints(String value)
    {
        if (value.Length == 0)
        {
            this.woodPoints = 0;
        }
        else
        {
            this.woodPoints = int.Parse(value);
        }
        SumBiome();
    }
    public int GetWoodPoints()
    {
        return woodPoints;
    }
    public void SetWoodPlusPoints(int value)
    {
        this.woodPlusPoints = value;
        SumBiomePlus();
        SumBiome();
    }
    public void SetWoodPlusPoints(String value)
    {
        if (value.Length == 0)
        {
            this.woodPlusPoints = 0;
        }
        else
        {
            this.woodPlusPoints = int.Parse(value);
        }
        SumBiomePlus();
        SumBiome();
    }
    public int GetWoodPlusPoints()
    {
        return woodPlusPoints;
    }
    public void SetSavanaPoints(int value)
    {
        this.savanaPoints = value;
        SumBiome();
    }
    public void SetSavanaPoints(String value)
    {
        if (value.Length == 0)
        {
            this.savanaPoints = 0;
        }
        else
        {
            this.savanaPoints = int.Parse(value);
        }
        SumBiome();
    }
    public int GetSavanaPoints()
    {
        return savanaPoints;
    }
    public void SetSavanaPlusPoints(int value)
    {
        this.savanaPlusPoints = value;
        SumBiomePlus();
        SumBiome();
    }
    public void SetSavanaPlusPoints(String value)
    {
        if (value.Length == 0)
        {
            this.savanaPlusPoints = 0;
        }
        else
        {
            this.savanaPlusPoints = int.Parse(value);
        }
        SumBiomePlus();
        SumBiome();
    }
    public int GetSavanaPlusPoints()
    {
        return savanaPlusPoints;
    }
    public void SetGrassPoints(int value)
    {
        this.grassPoints = value;
        SumBiome();
    }
    public void SetGrassPoints(String value)
    {
        if (value.Length == 0)
        {
            this.grassPoints = 0;
        }
        else
        {
            this.grassPoints = int.Parse(value);
        }
        SumBiome();
    }
    public int GetGrassPoints()
    {
        return grassPoints;
    }
    public void SetGrassPlusPoints(int value)
    {
        this.grassPlusPoints = value;
        SumBiomePlus();
        SumBiome();
    }
    public void SetGrassPlusPoints(String value)
    {
        if (value.Length == 0)
        {
            this.grassPlusPoints = 0;
        }
        else
        {
            this.grassPlusPoints = int.Parse(value);
        }
        SumBiomePlus();
        SumBiome();
    }
    public int GetGrassPlusPoints()
    {
        return grassPlusPoints;
    }
    public void SetWaterPoints(int value)
    {
        this.waterPoints = value;
        SumBiome();
    }
    public void SetWaterPoints(String value)
    {
        if (value.Length == 0)
        {
            this.waterPoints = 0;
        }
        else
        {
            this.waterPoints = int.Parse(value);
        }
        SumBiome();
    }
    public int GetWaterPoints()
    {
        return waterPoints;
    }
    public void SetWaterPlusPoints(int value)
    {
        this.waterPlusPoints = value;
        SumBiomePlus();
        SumBiome();
    }
    public void SetWaterPlusPoints(String value)
    {
        if (value.Length == 0)
        {
            this.waterPlusPoints = 0;
        }
        else
        {
            this.waterPlusPoints = int.Parse(value);
        }
        SumBiomePlus();
        SumBiome();
    }
    public int GetWaterPlusPoints()
    {
        return waterPlusPoints;
    }


    /// <summary>
    /// The only place totalPoints is recomputed, from animalsPoints, biomesPoints and this cone
    /// value as they stand now. With grizzly 4, wood 6 and cone 2 set in that order, the total is
    /// 12; changing grizzly afterwards leaves it at 12 until cone points are set again.
    /// </summary>
    public void SetConePoints(int value)
    {
        this.conePoints = value;
        SumTotal();
    }
    public void SetConePoints(String value)
    {
        if (value.Length == 0)
        {
            this.conePoints = 0;
        }
        else
        {
            this.conePoints = int.Parse(value);
        }
        SumTotal();
    }
    public int GetConePoints()
    {
        return conePoints;
    }

    /// <summary>
    /// Sum of the five animal scores; every animal setter calls it, so it follows each change to
    /// them.
    /// </summary>
    private void SumAnimal()
    {
        this.animalsPoints = this.grizzlyPoints + this.wapityPoints + this.salmonPoints + this.buzzardPoints + this.foxPoints;
    }
    public int GetAnimalPoints()
    {
        return this.animalsPoints;
    }

    /// <summary>
    /// Adds the five base biome scores to the stored plus sum; it does not recompute the plus sum
    /// itself.
    /// </summary>
    private void SumBiome()
    {
        this.biomesPoints = this.mountainsPoints + this.woodPoints + this.savanaPoints + this.grassPoints + this.waterPoints + this.biomesPlusPoints;
    }
    public int GetBiomePoints()
    {
        return this.biomesPoints;
    }
    private void SumBiomePlus()
    {
        this.biomesPlusPoints = this.mountainsPlusPoints + this.woodPlusPoints + this.savanaPlusPoints + this.grassPlusPoints + this.waterPlusPoints;
    }

    public int GetBiomePlusPoints()
    {
        return this.biomesPlusPoints;
    }

    /// <summary>
    /// biomesPlusPoints is not added here because biomesPoints already contains it.
    /// </summary>
    private void SumTotal()
    {
        this.totalPoints = this.animalsPoints + this.biomesPoints + this.conePoints;
    }
    public int GetTotalPoints()
    {
        return this.totalPoints;
    }
    /// <summary>
    /// Writes 28 lines in a fixed order, each ending in "\r\n": end date, end time, start date,
    /// start time, duration, name, email, nickname, the five animal scores and their sum, the five
    /// biome/plus pairs, the biome and plus sums, cone points and total. GetGameFromString reads
    /// them by offset, so any change here must be matched there.
    /// </summary>
    public String CreateGamePlayedString()
    {
        // gameNumber is not part of the block; the file's header line carries it.
        String gamePlayed = "";

        gamePlayed += "" + this.dateEnd + "\r\n";
        gamePlayed += "" + this.timeEnd + "\r\n";
        gamePlayed += "" + this.dateStart + "\r\n";
        gamePlayed += "" + this.timeStart + "\r\n";
        // Written as stored, which is 0 unless CalculateGameDurationInMinutes has run.
        gamePlayed += "" + this.gameDurationMinutes.ToString() + "\r\n";
        gamePlayed += "" + this.player.GetName() + "\r\n";
        gamePlayed += "" + this.player.GetEmail() + "\r\n";
        gamePlayed += "" + this.player.GetNickname() + "\r\n";
        gamePlayed += "" + this.grizzlyPoints + "\r\n";
        gamePlayed += "" + this.wapityPoints + "\r\n";
        gamePlayed += "" + this.salmonPoints + "\r\n";
        gamePlayed += "" + this.buzzardPoints + "\r\n";
        gamePlayed += "" + this.foxPoints + "\r\n";
        // The derived sums are written too, but loading rebuilds them from the individual scores
        // and skips these lines.
        gamePlayed += "" + this.animalsPoints + "\r\n";
        gamePlayed += "" + this.mountainsPoints + "\r\n";
        gamePlayed += "" + this.mountainsPlusPoints + "\r\n";
        gamePlayed += "" + this.woodPoints + "\r\n";
        gamePlayed += "" + this.woodPlusPoints + "\r\n";
        gamePlayed += "" + this.savanaPoints + "\r\n";
        gamePlayed += "" + this.savanaPlusPoints + "\r\n";
        gamePlayed += "" + this.grassPoints + "\r\n";
        gamePlayed += "" + this.grassPlusPoints + "\r\n";
        gamePlayed += "" + this.waterPoints + "\r\n";
        gamePlayed += "" + this.waterPlusPoints + "\r\n";
        gamePlayed += "" + this.biomesPoints + "\r\n";
        gamePlayed += "" + this.biomesPlusPoints + "\r\n";
        gamePlayed += "" + this.conePoints + "\r\n";
        gamePlayed += "" + this.totalPoints + "\r\n";



        return gamePlayed;
    }

}
