using TMPro;
using UnityEngine;

/// <summary>
/// Popup of the game scene. PopupText shows its canvas with the text, which may hold TMP rich-text tags.
/// </summary>
public class PeringatanPlay : MonoBehaviour
{
    public static PeringatanPlay instance;

    [SerializeField]
    private GameObject PeringatanPlayCanvas;
    [SerializeField]
    private TextMeshProUGUI PeringatanPlayText;

    void Awake()
    {
        instance = this;
    }

    public void PopupText(string text)
    {
        PeringatanPlayText.text = text;
        PeringatanPlayCanvas.SetActive(true);
    }
}
