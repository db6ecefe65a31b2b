/*
 * Fetches the tables of a chosen room and shows them as rows. Each room button goes through a
 * CekMeja gate, then OpenWindow shows the window, stores the room in DataGlobal and starts
 * ShowTable. ShowTable posts the encrypted room, parses the JSON reply into MejaArray and fills a
 * pool of TableDetail rows with decrypted, formatted text. CekMeja turns true again only when
 * ShowTable fails or finishes, so presses made while a request is pending are ignored.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using TMPro;

public class AllTable : MonoBehaviour
{
    public GameObject BackgroundLoginHitam;
    public GameObject LogoPlay;
    [SerializeField] GameObject loading;
    [SerializeField] GameObject WindowToActivate;
    [SerializeField] GameObject tableToSpawn;
    [SerializeField] Transform tableArea;

    public GameObject tablePilihan, tableDetail;

    //karena tidak ada table yg dipilih, jangan di isi prefab table
    public List<TableDetail> DetailTable;
    public MejaArray meja;

    public static AllTable instance;

    private void Awake()
    {
        // Each Awake overwrites this, so with several AllTable components instance points at the
        // last one awakened.
        instance = this;
    }

    public void ActivateWindowRoom10c()
    {
        // Clearing CekMeja before OpenWindow means only the first of repeated presses starts a
        // request; the other room methods follow the same pattern with their own room string.
        if(CekMeja == true)
        {
            CekMeja = false;
            OpenWindow("10c");
        }
    }
    public void ActivateWindowRoom20c()
    {
        if (CekMeja == true)
        {
            CekMeja = false;
            OpenWindow("20c");
        }
    }
    public void ActivateWindowRoom50c()
    {
        if (CekMeja == true)
        {
            CekMeja = false;
            OpenWindow("50c");
        }
    }
    public void ActivateWindowRoomx2()
    {
        if (CekMeja == true)
        {
            CekMeja = false;
            OpenWindow("x2");
        }
    }
    public void ActivateWindowRoomx5()
    {
        if (CekMeja == true)
        {
            CekMeja = false;
            OpenWindow("x5");
        }
    }
    public void ActivateWindowRoomx10()
    {
        if (CekMeja == true)
        {
            CekMeja = false;
            OpenWindow("x10");
        }
    }
    public void ActivateWindowRoomx20()
    {
        if (CekMeja == true)
        {
            CekMeja = false;
            OpenWindow("x20");
        }
    }

    void OpenWindow(string Room)
    {
        WindowToActivate.SetActive(true);
        DataGlobal.instance.RoomTableSelected = Room;
        StartCoroutine(ShowTable(Room));
    }

    /// <summary>
    /// Starts true so the first room press passes; ShowTable sets it back to true on both of its
    /// exits.
    /// </summary>
    bool CekMeja = true;

    public IEnumerator ShowTable(string Room)
    {
        loading.SetActive(true);
        WWWForm form = new WWWForm();
        form.AddField("room", AESEncrypt.Encrypt(Room));
        using UnityWebRequest www = UnityWebRequest.Post(DataStatic.PilihRoom, form);
        yield return www.SendWebRequest();
        if (www.result != UnityWebRequest.Result.Success)
        {
            // The room's window closes, so no row of an earlier room is picked under this room.
            WindowToActivate.SetActive(false);
            loading.SetActive(false);
            CekMeja = true;
            PeringatanPlay.instance.PopupText("KONEKSI GAGAL\nTIDAK BISA TERKONEKSI DENGAN SERVER\nPERIKSA KONEKSI INTERNET ANDA");
            yield break;
        }
        // The reply must be an object whose "meja" key holds an array of objects keyed like
        // MejaDetail's fields; the parsed result replaces the previous room's data.
        meja = JsonUtility.FromJson<MejaArray>(www.downloadHandler.text);

        // Hiding every row first keeps rows left over from a room with more tables hidden when
        // this room returns fewer.
        foreach (TableDetail x in DetailTable)
        {
            x.gameObject.SetActive(false);
        }

        for (int i = 0; i < meja.meja.Length; i++)
        {
            // Rows are pooled: an existing row i is reused, otherwise one is instantiated under
            // tableArea and appended, so the list only grows. Example: with 3 rows and 5 tables,
            // rows 3 and 4 are created.
            if (DetailTable.Count - 1 < i)
            {
                TableDetail td = Instantiate(tableToSpawn, tableArea).GetComponent<TableDetail>();
                DetailTable.Add(td);
            }
            DetailTable[i].gameObject.SetActive(true);

            // Writing the plain value back means the meja and username fields of meja hold
            // decrypted text after the loop, while its other fields stay as received.
            meja.meja[i].meja = AESEncrypt.Decrypt(meja.meja[i].meja);
            // Pads the table number to three digits: 7 becomes "007", 42 becomes "042", 123 stays
            // "123".
            if (int.Parse(meja.meja[i].meja) < 10)
                DetailTable[i].meja.text = "00" + meja.meja[i].meja;
            else if (int.Parse(meja.meja[i].meja) > 9 && int.Parse(meja.meja[i].meja) < 100)
                DetailTable[i].meja.text = "0" + meja.meja[i].meja;
            else
                DetailTable[i].meja.text = meja.meja[i].meja;

            meja.meja[i].username = AESEncrypt.Decrypt(meja.meja[i].username);
            // A literal "null" from the server shows as an empty name.
            if (meja.meja[i].username != "null")
                DetailTable[i].username.text = meja.meja[i].username;
            else
                DetailTable[i].username.text = "";
            DetailTable[i].royalflush.text = AESEncrypt.Decrypt(meja.meja[i].royalflush);
            DetailTable[i].fiveking.text = AESEncrypt.Decrypt(meja.meja[i].fiveking);
            DetailTable[i].strflush.text = AESEncrypt.Decrypt(meja.meja[i].strflush);
            DetailTable[i].fourking.text = AESEncrypt.Decrypt(meja.meja[i].fourking);

            DetailTable[i].history.text = AESEncrypt.Decrypt(meja.meja[i].histori);

            string histori = "";
            // Splits on single spaces; each token gets a red colour tag if it is one of the listed
            // codes, else black, and is appended after a space, so the rebuilt text starts with a
            // space.
            string[] strArray = DetailTable[i].history.text.Split(' ');
            for (int j = 0; j < strArray.Length; j++)
            {
                if (strArray[j].Equals("RFM") || strArray[j].Equals("RFM1") || strArray[j].Equals("RFM2") || strArray[j].Equals("RFM3") || strArray[j].Equals("RF") || strArray[j].Equals("RF1") || strArray[j].Equals("RF2") || strArray[j].Equals("RF3") || strArray[j].Equals("5K") || strArray[j].Equals("5K1") || strArray[j].Equals("5K2") || strArray[j].Equals("5K3") || strArray[j].Equals("STRM") || strArray[j].Equals("STRM1") || strArray[j].Equals("STRM2") || strArray[j].Equals("STRM3") || strArray[j].Equals("STR") || strArray[j].Equals("STR1") || strArray[j].Equals("STR2") || strArray[j].Equals("STR3") || strArray[j].Equals("JPSTR") || strArray[j].Equals("JPSTR1") || strArray[j].Equals("JPSTR2") || strArray[j].Equals("JPSTR3") || strArray[j].Equals("JP5K") || strArray[j].Equals("JP5K1") || strArray[j].Equals("JP5K2") || strArray[j].Equals("JP5K3") || strArray[j].Equals("JPRF") || strArray[j].Equals("JPRF1") || strArray[j].Equals("JPRF2") || strArray[j].Equals("JPRF3"))
                {
                    strArray[j] = "<color=red>" + strArray[j] + "</color>";
                }
                else
                {
                    strArray[j] = "<color=black>" + strArray[j] + "</color>";
                }
                histori += " " + strArray[j];
            }
            // Every 1, 2 and 3 becomes a superscript, in all tokens. Example: "RF1 12" becomes "
            // <color=red>RF¹</color> <color=black>¹²</color>".
            DetailTable[i].history.text = histori.Replace("1", "¹").Replace("2", "²").Replace("3", "³");
        }
        loading.SetActive(false);
        // Waits one frame after hiding the loading indicator before room presses are accepted
        // again.
        yield return null;
        CekMeja = true;
    }
}

[System.Serializable]
public class MejaArray
{
    public MejaDetail[] meja;
}

[System.Serializable]
public class MejaDetail
{
    /// <summary>
    /// Each field holds the text as received from the server; ShowTable decrypts them when filling
    /// rows.
    /// </summary>
    public string meja;
    public string username;
    public string royalflush;
    public string fiveking;
    public string strflush;
    public string fourking;
    public string histori;
}
