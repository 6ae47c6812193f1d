using UnityEngine;

public class PanelBack : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Only hides this panel; the game underneath stays as it was.
    /// </summary>
    public void GoBackToGame()
    {
        this.gameObject.SetActive(false);
    }
}
