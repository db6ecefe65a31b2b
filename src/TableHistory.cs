/*
 * Button handler that passes this row's id to HistoryDetail, which updates its info and highlights
 * that entry.
 */
using UnityEngine;
using TMPro;

public class TableHistory : MonoBehaviour
{
    public int id;
    public TextMeshProUGUI text;

    public void ButtonClickedFunction()
    {
        HistoryDetail.instance.UpdateInfo(id);
        HistoryDetail.instance.HighLightHistory(id);
    }
}
