using TMPro;
using UnityEngine;

/// <summary>
/// Popup of the login scene. PopupText shows its canvas with the text, which may hold TMP rich-text tags.
/// </summary>
public class Peringatan : MonoBehaviour
{
    public static Peringatan instance;

    [SerializeField]
    private GameObject PeringatanCanvas;
    [SerializeField]
    private TextMeshProUGUI PeringatanText;

    void Awake()
    {
        instance = this;
    }

    public void PopupText(string text)
    {
        PeringatanText.text = text;
        PeringatanCanvas.SetActive(true);
    }
}
