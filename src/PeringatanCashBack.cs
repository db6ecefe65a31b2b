using TMPro;
using UnityEngine;

/// <summary>
/// Popup of the game scene that shows a cashback. PopupText shows its canvas with the text, which may hold TMP rich-text tags.
/// </summary>
public class PeringatanCashBack : MonoBehaviour
{
    public static PeringatanCashBack instance;

    [SerializeField]
    private GameObject PeringatanCashBackCanvas;
    [SerializeField]
    private TextMeshProUGUI PeringatanCashBackText;

    void Awake()
    {
        instance = this;
    }

    public void PopupText(string text)
    {
        PeringatanCashBackText.text = text;
        PeringatanCashBackCanvas.SetActive(true);
    }
}
