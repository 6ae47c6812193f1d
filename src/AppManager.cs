/*
 * Forces portrait orientation and, when the main menu scene starts, resets two integer player
 * preferences that other scenes can read and write through the accessors here; the remaining
 * public methods switch scenes or quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AppManager : MonoBehaviour
{
    void Start()
    {
        Screen.orientation = ScreenOrientation.Portrait;

        
        // The reset runs only in the main menu, so values saved just before loading another scene
        // survive into that scene.
        if(SceneManager.GetActiveScene().name == "App_mainMenu")
        {
            SavePrefsReadOnly(0);
            SavePrefsGameToRead(0);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    
    public int LoadPrefsReadOnly()
    {
        // Returns 0 when the key has never been saved.
        return PlayerPrefs.GetInt("ReadOnly", 0);
    }
    public void SavePrefsReadOnly(int value)
    {
        PlayerPrefs.SetInt("ReadOnly", value);
    }

    public int LoadPrefsGameToRead()
    {
        return PlayerPrefs.GetInt("GameToRead", 0);
    }
    public void SavePrefsGameToRead(int value)
    {
        PlayerPrefs.SetInt("GameToRead", value);
    }


    public void EndGame()
    {
        Application.Quit();
    }
    public void NewGame()
    {
        SceneManager.LoadScene("Kaskadia_game");
    }

    public void PlayeadGames()
    {
        SceneManager.LoadScene("PlayedGames");
    }

    public void BackToAppMenu()
    {
        SceneManager.LoadScene("App_mainMenu");
    }

    public void Setup()
    {
        SceneManager.LoadScene("Setup");
    }

}
