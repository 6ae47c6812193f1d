using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class PanelConeValue : MonoBehaviour
{
    public Entry_results entry_results;
    public Button btn_ok, btn_cancel;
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
        // Copies the input text to the button without checking it, then recomputes the totals,
        // which read the tokens straight from their buttons.
        this.btn_to_change.GetComponentInChildren<TMP_Text>().text = inputField.text;
        entry_results.Sum_Total();
        this.gameObject.SetActive(false);
    }
    public void Value_change_cancel()
    {
        this.gameObject.SetActive(false);
    }
}
