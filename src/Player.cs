/*
 * Holds one player's name, nickname and email, together with the entries of the games that player
 * played. AddGamePlayed also ties each entry back to its player.
 */
using System;
using System.Collections.Generic;

public class Player
{
    private String name;
    private String nickname;
    private String email;
    private List<GamePlayed> GamesPlayed;
    /// <summary>
    /// Empty strings rather than null, so a new player's nickname can still be compared and
    /// concatenated.
    /// </summary>
    public Player()
    {
        this.name = "";
        this.nickname = "";
        this.email = "";
        this.GamesPlayed = new List<GamePlayed>();
    }
    public Player(String name, String nickname, String email)
    {
        this.name = name;
        this.nickname = nickname;
        this.email = email;
        this.GamesPlayed = new List<GamePlayed>();
    }
    public String GetName()
    {
        return this.name;
    }
    public String GetEmail()
    {
        return this.email;
    }
    public void SetNickname(String value)
    {
        this.nickname = value;
    }
    public String GetNickname()
    {
        return this.nickname;
    }
    /// <summary>
    /// Also hands this player to the entry, so the saved game carries the player's names.
    /// </summary>
    public void AddGamePlayed(GamePlayed gamePlayed)
    {
        // Nothing stops the same entry from being added twice; it would then be listed twice.
        gamePlayed.SetPlayer(this);
        this.GamesPlayed.Add(gamePlayed);
    }
    public List<GamePlayed> GetGamePlayed()
    {
        // Returns the list itself, so anything a caller adds to it changes this player's games.
        return this.GamesPlayed;
    }
}
