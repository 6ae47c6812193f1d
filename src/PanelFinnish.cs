using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class PanelFinnish : MonoBehaviour
{
    public Entry_results entry_results;
    public Button btn_ok, btn_cancel;
    public TMP_Text txt_information;

    private int playerNumber;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Shows the warning and remembers the player whose values Errase_player_ok would erase.
    /// </summary>
    public void EntryInformation(string text, int playerNumber)
    {
        txt_information.text = text;
        this.playerNumber = playerNumber;
    }
    public void Errase_player_ok()
    {
        entry_results.ErrasePlayerData(this.playerNumber);
        this.gameObject.SetActive(false);
    }
    public void Errase_player_cancel()
    {
        this.gameObject.SetActive(false);
    }
}
