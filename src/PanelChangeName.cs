using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class PanelChangeName : MonoBehaviour
{
    public Button btn_ok, btn_cancel;
    public Button btn_saved_name_01, btn_saved_name_02, btn_saved_name_03, btn_saved_name_04;
    public TMP_InputField inputField;

    private Button btn_to_change;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Must run before Value_change_ok, which writes to the button remembered here.
    /// </summary>
    public void EntryInformation(Button btn)
    {
        inputField.text = btn.GetComponentInChildren<TMP_Text>().text;
        this.btn_to_change = btn;
    }
    public void Value_change_ok(int name)
    {
        // A name has no sum to recompute.
        this.btn_to_change.GetComponentInChildren<TMP_Text>().text = inputField.text;
        this.gameObject.SetActive(false);
    }
    public void Value_change_cancel()
    {
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Keeps the names of the last finished game, offered by ShowNameButtons on the next sheet.
    /// </summary>
    public void SaveNames(string name01, string name02, string name03, string name04)
    {
        PlayerPrefs.SetString("Name_01", name01);
        PlayerPrefs.SetString("Name_02", name02);
        PlayerPrefs.SetString("Name_03", name03);
        PlayerPrefs.SetString("Name_04", name04);
    }

    /// <summary>
    /// Writes each saved name on its button; a button with no saved name is hidden.
    /// </summary>
    public void ShowNameButtons()
    {
        Button[] buttons = SavedNameButtons();
        for (int i = 0; i < buttons.Length; i++)
        {
            string name = PlayerPrefs.GetString("Name_0" + (i + 1), "");
            buttons[i].GetComponentInChildren<TMP_Text>().text = name;
            buttons[i].gameObject.SetActive(name.Length > 0);
        }
    }

    /// <summary>
    /// Puts the name of saved-name button 1-4 into the input field.
    /// </summary>
    public void Name_choose(int nameIndex)
    {
        inputField.text = SavedNameButtons()[nameIndex - 1].GetComponentInChildren<TMP_Text>().text;
    }

    private Button[] SavedNameButtons()
    {
        return new Button[] { btn_saved_name_01, btn_saved_name_02, btn_saved_name_03, btn_saved_name_04 };
    }
}
