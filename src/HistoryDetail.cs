/*
 * Shows the round history of one table. GetHistory posts the encrypted table number, decrypts the
 * reply and splits each field on spaces into parallel per-round arrays, then fills a pool of row
 * objects from them. UpdateInfo takes a 1-based round id and reads the same arrays to fill the
 * table number, player, win, date, time and seven card sprites, and it darkens the two positions
 * listed for that round. UpdateInfo depends on those arrays, and they are set only when the
 * request completes. Card sprites come from the per-suit arrays of the MenuPanel singleton.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class HistoryDetail : MonoBehaviour
{
    public TextMeshProUGUI meja;
    public TextMeshProUGUI username;
    public TextMeshProUGUI win;
    public TextMeshProUGUI tanggal;
    public TextMeshProUGUI waktu;
    [SerializeField] private GameObject WindowToActivate;
    [SerializeField] private GameObject tableToSpawn;
    [SerializeField] private Transform tableArea;

    /// <summary>
    /// Set in Awake, so it refers to whichever instance woke last.
    /// </summary>
    public static HistoryDetail instance;

    /// <summary>
    /// The last parsed reply. Only its first histori entry is read.
    /// </summary>
    CekHistori data;
    /// <summary>
    /// Row pool that grows as needed and is never cleared. The entry at the same index in buttons
    /// holds the Image of the row at that index.
    /// </summary>
    private List<TableHistory> availableTable = new List<TableHistory>();
    List<Image> buttons = new List<Image>();

    string dataMeja;
    /// <summary>
    /// Parallel arrays, one token per round. For round id, each array holds its value at index id -
    /// 1. GetHistory replaces them all on each successful request.
    /// </summary>
    string[] dataHistori;
    string[] dataTanggal;
    string[] dataUser;
    string[] dataWin;
    string[] dataKartu;
    string[] dataTutup;

    [SerializeField]
    Image[] kartu;

    private void Awake()
    {
        instance = this;
    }

    public void ActivateWindow()
    {
        WindowToActivate.SetActive(true);
    }

    /// <summary>
    /// Tint for the two card positions listed in dataTutup. UpdateInfo resets all cards to white
    /// before applying it.
    /// </summary>
    Color warnaGelap = new Color(0.25f, 0.25f, 0.25f, 1);

    public void UpdateInfo(int id)
    {
        // Pads the table number to three digits. For example, "7" becomes "007", "42" becomes
        // "042", and "123" stays as it is.
        if (int.Parse(dataMeja) < 10)
        {
            meja.text = "00" + dataMeja;
        }
        else if (int.Parse(dataMeja) > 9 && int.Parse(dataMeja) < 100)
        {
            meja.text = "0" + dataMeja;
        }
        else meja.text = dataMeja;

        // The id is 1-based, matching the row ids that GetHistory assigns. A "+" in a name token
        // is shown as a space.
        username.text = dataUser[id - 1].Replace("+", " ");
        win.text = dataWin[id - 1];

        // The first eight characters are read as day (characters 0–1), month (2–3) and year (4–7).
        // GetHistory has already stripped parentheses and slashes from these tokens.
        tanggal.text = dataTanggal[id - 1].Substring(0, 8);

        string tanggalku = tanggal.text.Substring(0, 2);
        string bulanku = MonthConvert(tanggal.text.Substring(2, 2));
        string tahunku = tanggal.text.Substring(4, 4);

        tanggal.text = tanggalku + " " + bulanku + " " + tahunku;

        // Whatever follows the eight date characters is shown as the time.
        waktu.text = dataTanggal[id - 1].Substring(8);

        // Resets every card to white so that positions darkened for the previous round do not
        // carry over.
        foreach (var item in kartu)
        {
            item.color = Color.white;
        }

        string sisaKartu = dataKartu[id - 1];
        // The cards token is read as seven two-character codes, consumed from the front. For
        // example, "cAh7…" gives club[1] and then heart[7]. The kartu array needs at least seven
        // entries.
        for (int i = 0; i < 7; i++)
        {            
            kartu[i].sprite = GambarKartu(sisaKartu.Substring(0, 2));
            sisaKartu = sisaKartu.Substring(2);
        }

        string posisiTutup = dataTutup[id - 1];
        // The token holds two 1-based positions: the first character, then the rest of the string.
        // For example, "37" darkens kartu[2] and kartu[6].
        kartu[int.Parse(posisiTutup.Substring(0, 1)) - 1].color = warnaGelap;
        kartu[int.Parse(posisiTutup.Substring(1))-1].color = warnaGelap;
    }

    Sprite GambarKartu(string data)
    {
        // Fallback sprite for an unmatched suit letter or an unmatched joker letter.
        Sprite gambar = MenuPanel.instance.club[0];
        switch (data.Substring(0, 1))
        {

            case "c":
                // The second character selects the index: A maps to 1, J to 10, Q to 11 and K to
                // 12. Any other character is parsed as a single digit and used as the index. The
                // diamond, heart and spade cases follow the same mapping.
                if (data.Substring(1, 1) == "A")
                {
                    gambar = MenuPanel.instance.club[1];
                    break;
                }
                else if (data.Substring(1, 1) == "J")
                {
                    gambar = MenuPanel.instance.club[10];
                    break;
                }
                else if (data.Substring(1, 1) == "Q")
                {
                    gambar = MenuPanel.instance.club[11];
                    break;
                }
                else if (data.Substring(1, 1) == "K")
                {
                    gambar = MenuPanel.instance.club[12];
                    break;
                }
                else
                {
                    gambar = MenuPanel.instance.club[int.Parse(data.Substring(1, 1))];
                    break;
                }

            case "d":
                {
                    if (data.Substring(1, 1) == "A")
                    {
                        gambar = MenuPanel.instance.diamond[1];
                        break;
                    }
                    else if (data.Substring(1, 1) == "J")
                    {
                        gambar = MenuPanel.instance.diamond[10];
                        break;
                    }
                    else if (data.Substring(1, 1) == "Q")
                    {
                        gambar = MenuPanel.instance.diamond[11];
                        break;
                    }
                    else if (data.Substring(1, 1) == "K")
                    {
                        gambar = MenuPanel.instance.diamond[12];
                        break;
                    }
                    else
                    {
                        gambar = MenuPanel.instance.diamond[int.Parse(data.Substring(1, 1))];
                        break;
                    }
                }

            case "h":
                {
                    if (data.Substring(1, 1) == "A")
                    {
                        gambar = MenuPanel.instance.heart[1];
                        break;
                    }
                    else if (data.Substring(1, 1) == "J")
                    {
                        gambar = MenuPanel.instance.heart[10];
                        break;
                    }
                    else if (data.Substring(1, 1) == "Q")
                    {
                        gambar = MenuPanel.instance.heart[11];
                        break;
                    }
                    else if (data.Substring(1, 1) == "K")
                    {
                        gambar = MenuPanel.instance.heart[12];
                        break;
                    }
                    else
                    {
                        gambar = MenuPanel.instance.heart[int.Parse(data.Substring(1, 1))];
                        break;
                    }
                }

            case "s":
                {
                    if (data.Substring(1, 1) == "A")
                    {
                        gambar = MenuPanel.instance.spade[1];
                        break;
                    }
                    else if (data.Substring(1, 1) == "J")
                    {
                        gambar = MenuPanel.instance.spade[10];
                        break;
                    }
                    else if (data.Substring(1, 1) == "Q")
                    {
                        gambar = MenuPanel.instance.spade[11];
                        break;
                    }
                    else if (data.Substring(1, 1) == "K")
                    {
                        gambar = MenuPanel.instance.spade[12];
                        break;
                    }
                    else
                    {
                        gambar = MenuPanel.instance.spade[int.Parse(data.Substring(1, 1))];
                        break;
                    }
                }
            case "j":
                {
                    // Joker codes use B for index 0 and R for index 1. Any other letter keeps the
                    // fallback sprite.
                    if (data.Substring(1, 1) == "B")
                    {
                        gambar = MenuPanel.instance.joker[0];
                        break;
                    }
                    else if (data.Substring(1, 1) == "R")
                    {
                        gambar = MenuPanel.instance.joker[1];
                        break;
                    }
                    break;
                }
        }
        return gambar;
    }

    public void OpenHistory(int PilihanMeja)
    {
        StartCoroutine(GetHistory(PilihanMeja));
    }

    IEnumerator GetHistory(int PilihanMeja)
    {
        WWWForm form = new WWWForm();
        // Only the table number is sent, encrypted as a string.
        form.AddField("meja", AESEncrypt.Encrypt(PilihanMeja.ToString()));
        using UnityWebRequest www = UnityWebRequest.Post(DataStatic.CekHistori, form);
        yield return www.SendWebRequest();
        // On failure, the window is closed and a popup is shown. The arrays from the previous load
        // are left untouched.
        if (www.result != UnityWebRequest.Result.Success)
        {
            WindowToActivate.SetActive(false);
            PeringatanPlay.instance.PopupText("KONEKSI GAGAL\nTIDAK BISA TERKONEKSI DENGAN SERVER\nPERIKSA KONEKSI INTERNET ANDA");
            yield break;
        }

        data = JsonUtility.FromJson<CekHistori>(www.downloadHandler.text);

        // Decrypts every entry in place, although only the first entry is split and used below.
        foreach (HistoriDetail para in data.histori)
        {
            para.data = AESEncrypt.Decrypt(para.data);
            para.histori = AESEncrypt.Decrypt(para.histori);
            para.nama = AESEncrypt.Decrypt(para.nama);
            para.win = AESEncrypt.Decrypt(para.win);
            para.tanggal = AESEncrypt.Decrypt(para.tanggal);
            para.tutup = AESEncrypt.Decrypt(para.tutup); 
        }

        dataMeja = PilihanMeja.ToString();

        // Each field of the first entry is a space-separated list. The token at index n belongs to
        // round n + 1.
        dataUser = data.histori[0].nama.Split(' ');
        dataKartu = data.histori[0].data.Split(' ');

        dataWin = data.histori[0].win.Split(' ');

        dataTanggal = data.histori[0].tanggal.Split(' ');

        dataHistori = data.histori[0].histori.Split(' ');

        dataTutup = data.histori[0].tutup.Split(' ');

        // Strips the date separators, leaving the compact form that UpdateInfo slices by position.
        for (int i = 0; i < dataTanggal.Length; i++)
        {
            dataTanggal[i] = dataTanggal[i].Replace("(", string.Empty);
            dataTanggal[i] = dataTanggal[i].Replace(")", string.Empty);
            dataTanggal[i] = dataTanggal[i].Replace("/", string.Empty);
        }

        // Hides every pooled row first, so rows left over from a longer earlier history do not
        // stay visible.
        foreach (var item in availableTable)
        {
            item.gameObject.SetActive(false);
        }

        // Creates one row per token except the last, so a history with N tokens shows N - 1 rows.
        // When there is a single token, no row is shown.
        for (int i = 1; i < dataHistori.Length; i++)
        {
            // Instantiates a new row only when the pool is shorter than the current row count.
            // Otherwise the existing row is reused.
            if(availableTable.Count < i)
            {
                var objA = Instantiate(tableToSpawn, tableArea);
                var script = objA.GetComponent<TableHistory>();
                availableTable.Add(script);
                buttons.Add(script.GetComponent<Image>());
            }

            // Undoes any highlight that HighLightHistory set during an earlier load.
            buttons[i - 1].GetComponentInChildren<Button>().interactable = true;

            availableTable[i - 1].gameObject.SetActive(true);
            availableTable[i - 1].id = i;

            // Listed outcome codes, including their 1–3 suffixed forms, are wrapped in TextMeshPro
            // rich-text color tags so they show in red.
            if (dataHistori[i - 1].Equals("RFM") || dataHistori[i - 1].Equals("RFM1") || dataHistori[i - 1].Equals("RFM2") || dataHistori[i - 1].Equals("RFM3")
                || dataHistori[i - 1].Equals("RF") || dataHistori[i - 1].Equals("RF1") || dataHistori[i - 1].Equals("RF2") || dataHistori[i - 1].Equals("RF3")
                || dataHistori[i - 1].Equals("5K") || dataHistori[i - 1].Equals("5K1") || dataHistori[i - 1].Equals("5K2") || dataHistori[i - 1].Equals("5K3")
                || dataHistori[i - 1].Equals("STRM") || dataHistori[i - 1].Equals("STRM1") || dataHistori[i - 1].Equals("STRM2") || dataHistori[i - 1].Equals("STRM3")
                || dataHistori[i - 1].Equals("STR") || dataHistori[i - 1].Equals("STR1") || dataHistori[i - 1].Equals("STR2") || dataHistori[i - 1].Equals("STR3")
                || dataHistori[i - 1].Equals("JPSTR") || dataHistori[i - 1].Equals("JPSTR1") || dataHistori[i - 1].Equals("JPSTR2") || dataHistori[i - 1].Equals("JPSTR3")
                || dataHistori[i - 1].Equals("JP5K") || dataHistori[i - 1].Equals("JP5K1") || dataHistori[i - 1].Equals("JP5K2") || dataHistori[i - 1].Equals("JP5K3")
                || dataHistori[i - 1].Equals("JPRF") || dataHistori[i - 1].Equals("JPRF1") || dataHistori[i - 1].Equals("JPRF2") || dataHistori[i - 1].Equals("JPRF3")
                || dataHistori[i - 1].Equals("RF4K") || dataHistori[i - 1].Equals("RF4K1") || dataHistori[i - 1].Equals("RF4K2") || dataHistori[i - 1].Equals("RF4K3")
                || dataHistori[i - 1].Equals("5K4K") || dataHistori[i - 1].Equals("5K4K1") || dataHistori[i - 1].Equals("5K4K2") || dataHistori[i - 1].Equals("5K4K3")
                || dataHistori[i - 1].Equals("STR4K") || dataHistori[i - 1].Equals("STR4K1") || dataHistori[i - 1].Equals("STR4K2") || dataHistori[i - 1].Equals("STR4K3")
                || dataHistori[i-1].Equals("4K4K") || dataHistori[i - 1].Equals("4K4K1") || dataHistori[i - 1].Equals("4K4K2") || dataHistori[i - 1].Equals("4K4K3"))
            {
                dataHistori[i - 1] = "<color=red>" + dataHistori[i - 1] + "</color>";
            }

                // Shows the suffix digits as superscripts, so "RF2" becomes "RF²". The tag text
                // contains none of these digits and is left unaltered.
                availableTable[i - 1].text.text = dataHistori[i - 1].Replace("1", "¹").Replace("2", "²").Replace("3", "³");

            // A "/" entry is unaffected by the replacements, so this check runs after them. Such a
            // row stays visible, but its button is disabled.
            if (availableTable[i - 1].text.text == "/")
            {
                buttons[i - 1].GetComponentInChildren<Button>().enabled = false;
            }
            else
            {
                buttons[i - 1].GetComponentInChildren<Button>().enabled = true;
            }
        }

        // Opens the first selectable round. A "/" row has its button disabled, so the next row is
        // opened instead; with no round, or a "/" round alone, none is opened.
        if (dataHistori.Length > 2 && availableTable[0].text.text == "/")
        {
            availableTable[1].ButtonClickedFunction();
        }
        else if (dataHistori.Length > 1 && availableTable[0].text.text != "/")
        {
            availableTable[0].ButtonClickedFunction();
        }
    }

    /// <summary>
    /// Marks the selected row by making its button the only non-interactable one. The id is
    /// 1-based, matching the row ids.
    /// </summary>
    public void HighLightHistory(int id)
    {
        foreach (var item in buttons)
        {
            item.GetComponentInChildren<Button>().interactable = true;
        }
        buttons[id - 1].GetComponentInChildren<Button>().interactable = false;
    }

    string MonthConvert(string id)
    {
        // Month codes other than "01" to "12" are returned unchanged.
        string hasil = id;
        switch (id)
        {
            case "01":
                hasil = "Jan";
                break;
            case "02":
                hasil = "Feb";
                break;
            case "03":
                hasil = "Mar";
                break;
            case "04":
                hasil = "Apr";
                break;
            case "05":
                hasil = "May";
                break;
            case "06":
                hasil = "Jun";
                break;
            case "07":
                hasil = "Jul";
                break;
            case "08":
                hasil = "Aug";
                break;
            case "09":
                hasil = "Sep";
                break;
            case "10":
                hasil = "Oct";
                break;
            case "11":
                hasil = "Nov";
                break;
            case "12":
                hasil = "Dec";
                break;
        }
        return hasil;
    }
}

/// <summary>
/// Shape of the JSON reply parsed by JsonUtility. The field names must match the JSON keys.
/// </summary>
[System.Serializable]
public class CekHistori
{
    public HistoriDetail[] histori;
}

[System.Serializable]
public class HistoriDetail
{
    public string histori;
    public string data;
    public string nama;
    public string win;
    public string tanggal;
    /// <summary>
    /// This field is neither decrypted nor read in this class. The time is instead taken from the
    /// tail of each tanggal token.
    /// </summary>
    public string waktu;
    public string tutup;
}
