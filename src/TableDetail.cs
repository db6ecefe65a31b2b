/*
 * Seats the player at the meja shown in this panel. SelectMeja checks the deposit and credit
 * labels in MenuPanel, and the MasukMeja coroutine then posts the user and meja to
 * DataStatic.MasukMeja and parses the JSON reply into GetDataMeja. If the first returned record
 * has no user, its decrypted values are copied into MenuPanel and the controls for the current
 * game type are enabled. Two posts whose replies are never read follow: MasukTipe, started through
 * the room-mapping overload of MasukMeja, and masukKartuCoroutine, which sends back the UI state.
 * State is shared through the MenuPanel, DataGlobal, AllTable and PeringatanPlay singletons, and
 * every field sent or received passes through AESEncrypt.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Networking;
using System;

/// <summary>
/// Root of the MasukMeja reply. JsonUtility needs the Serializable attribute and a public array
/// field named Meja that matches the top-level JSON key.
/// </summary>
[Serializable]
public class GetDataMeja
{
    public MasukMeja[] Meja;
}
/// <summary>
/// One record of that reply. Every field is kept as received and passed through AESEncrypt.Decrypt
/// before use. data must decrypt to at least 14 characters, because seven two-character slices are
/// taken from it.
/// </summary>
[Serializable]
public class MasukMeja
{
    public string meja;
    public string user;
    public string colok;
    public string royalflush;
    public string fiveking;
    public string strflush;
    public string fourking;
    public string l1;
    public string l2;
    public string l3;
    public string l4;
    public string l5;
    public string l6;
    public string l7;
    public string data;
}

public class TableDetail : MonoBehaviour
{
    /// <summary>
    /// Zero-padded meja number built in MasukMeja; for example, 7 becomes "007".
    /// </summary>
    private string PilihanMeja = "";

    public Text meja;
    public Text username;
    public Text royalflush;
    public Text fiveking;
    public Text strflush;
    public Text fourking;
    public Text history;

    /// <summary>
    /// Last parsed reply. It is kept so the following steps can read Meja[0] from it.
    /// </summary>
    public GetDataMeja DataMeja;

    /// <summary>
    /// Entry point for choosing this meja. For "Allnew", only a deposit of 0 blocks entry. For
    /// "Original", entry also needs a credit of 0 or less. Any other PilihanTipeGame does nothing.
    /// int.Parse throws if the deposit or credit text is not an integer.
    /// </summary>
    public void SelectMeja()
    {
        if (DataGlobal.instance.PilihanTipeGame == "Allnew")
        {
            if (int.Parse(MenuPanel.instance.AngkaDeposit.text) == 0)
            {
                PeringatanPlay.instance.PopupText("DEPOSIT TIDAK CUKUP" + "\n" + "SILAHKAN ISI DEPOSIT TERLEBIH DAHULU");
                return;
            }

            PilihMeja();
        }
        else if (DataGlobal.instance.PilihanTipeGame == "Original")
        {
            if (int.Parse(MenuPanel.instance.AngkaDeposit.text) == 0)
            {
                PeringatanPlay.instance.PopupText("DEPOSIT TIDAK CUKUP" + "\n" + "SILAHKAN ISI DEPOSIT TERLEBIH DAHULU");
                return; 
            }
            else if (int.Parse(MenuPanel.instance.AngkaCredit.text) > 0)
            {
                PeringatanPlay.instance.PopupText("TIDAK BISA MASUK MEJA" + "\n" + "SILAHKAN 0 KREDIT TERLEBIH DAHULU");
                return;
            }

            PilihMeja();
        }
    }

    /// <summary>
    /// Starts the join request without the deposit and credit checks that SelectMeja applies.
    /// </summary>
    public void PilihMeja()
    {
        StartCoroutine(MasukMeja());
    }

    /// <summary>
    /// Opens the history window for the number in the meja label, but only when the history text
    /// length is not 45. int.Parse needs meja.text to be numeric.
    /// </summary>
    public void SelectHistory()
    {
        if (history.text.Length != 45)
        {
            HistoryDetail.instance.ActivateWindow();
            HistoryDetail.instance.OpenHistory(int.Parse(meja.text));
        }
    }

    /// <summary>
    /// Posts the encrypted user and meja. The reply must hold at least one record, since only
    /// Meja[0] is read; an empty array makes the indexing throw.
    /// </summary>
    IEnumerator MasukMeja()
    {
        WWWForm formData = new WWWForm();
        formData.AddField("user", AESEncrypt.Encrypt(MenuPanel.instance.Username.text));    
        formData.AddField("meja", AESEncrypt.Encrypt(meja.text));

        using UnityWebRequest apiData = UnityWebRequest.Post(DataStatic.MasukMeja, formData);
        yield return apiData.SendWebRequest();
        // result reports connection, protocol and data-processing errors; any of them shows the
        // popup and ends the coroutine with no state changed.
        if (apiData.result != UnityWebRequest.Result.Success)
        {
            PeringatanPlay.instance.PopupText("KONEKSI GAGAL\nTIDAK BISA TERKONEKSI DENGAN SERVER\nPERIKSA KONEKSI INTERNET ANDA");
            yield break;
        }
        DataMeja = JsonUtility.FromJson<GetDataMeja>(apiData.downloadHandler.text);

        // A non-empty decrypted user means the meja is taken, so only a popup is shown and nothing
        // in MenuPanel changes.
        if (AESEncrypt.Decrypt(DataMeja.Meja[0].user) != "")
        {
            PeringatanPlay.instance.PopupText("MEJA " + AESEncrypt.Decrypt(DataMeja.Meja[0].meja) + " SEDANG DIPAKAI" + "\n" + "SILAHKAN PILIH MEJA LAIN");
        }
        else
        {
            // Pads the number to three digits: 7 becomes "007", 42 becomes "042" and 123 stays
            // "123". Each branch decrypts and parses again instead of reusing one value.
            if (int.Parse(AESEncrypt.Decrypt(DataMeja.Meja[0].meja)) < 10)
            {
                PilihanMeja = "00" + AESEncrypt.Decrypt(DataMeja.Meja[0].meja);
            }
            else if (int.Parse(AESEncrypt.Decrypt(DataMeja.Meja[0].meja)) > 9 && int.Parse(AESEncrypt.Decrypt(DataMeja.Meja[0].meja)) < 100)
            {
                PilihanMeja = "0" + AESEncrypt.Decrypt(DataMeja.Meja[0].meja);
            }
            else
            {
                PilihanMeja = AESEncrypt.Decrypt(DataMeja.Meja[0].meja);
            }

            // This runs before the label is overwritten below. An empty label is simply made
            // visible; otherwise the popup names the old meja from the label and the new
            // PilihanMeja.
            if (MenuPanel.instance.Meja.text == "")
            {
                MenuPanel.instance.Meja.gameObject.SetActive(true);
            }
            else
            {
                PeringatanPlay.instance.PopupText("ANDA TELAH MENINGGALKAN MEJA " + MenuPanel.instance.Meja.text + "\n" + "DAN PINDAH KE MEJA " + PilihanMeja);
            }

            MenuPanel.instance.Meja.text = PilihanMeja;
            // The selected room becomes the active one, and the Room label copies it so that
            // masukKartuCoroutine can send it as "play".
            DataGlobal.instance.RoomTable = DataGlobal.instance.RoomTableSelected;
            MenuPanel.instance.Room.text = DataGlobal.instance.RoomTableSelected;

            // Calls the three-argument overload, not this coroutine. It sets bPlay, lbKali and the
            // room sprite, which masukKartuCoroutine reads later, so it must run before that
            // coroutine starts.
            MasukMeja(MenuPanel.instance.Username.text, MenuPanel.instance.Meja.text, DataGlobal.instance.RoomTableSelected);

            MenuPanel.instance.AngkaFull.gameObject.SetActive(true);
            MenuPanel.instance.AngkaFull.text = AESEncrypt.Decrypt(DataMeja.Meja[0].colok);

            MenuPanel.instance.NilaiBonusRoyalFlush.gameObject.SetActive(true);
            MenuPanel.instance.NilaiBonusRoyalFlush.text = AESEncrypt.Decrypt(DataMeja.Meja[0].royalflush);

            MenuPanel.instance.NilaiBonus5ofAKing.gameObject.SetActive(true);
            MenuPanel.instance.NilaiBonus5ofAKing.text = AESEncrypt.Decrypt(DataMeja.Meja[0].fiveking);

            MenuPanel.instance.NilaiBonusStraightFlush.gameObject.SetActive(true);
            MenuPanel.instance.NilaiBonusStraightFlush.text = AESEncrypt.Decrypt(DataMeja.Meja[0].strflush);

            MenuPanel.instance.NilaiBonus4ofAKing.gameObject.SetActive(true);
            MenuPanel.instance.NilaiBonus4ofAKing.text = AESEncrypt.Decrypt(DataMeja.Meja[0].fourking);

            MenuPanel.instance.NilaiBonusFullHouse.gameObject.SetActive(true);

            // l1 to l7 are stored separately and later joined in this order into the "bet" field.
            MenuPanel.instance.lSatu = AESEncrypt.Decrypt(DataMeja.Meja[0].l1);
            MenuPanel.instance.lDua = AESEncrypt.Decrypt(DataMeja.Meja[0].l2);
            MenuPanel.instance.lTiga = AESEncrypt.Decrypt(DataMeja.Meja[0].l3);
            MenuPanel.instance.lEmpat = AESEncrypt.Decrypt(DataMeja.Meja[0].l4);
            MenuPanel.instance.lLima = AESEncrypt.Decrypt(DataMeja.Meja[0].l5);
            MenuPanel.instance.lEnam = AESEncrypt.Decrypt(DataMeja.Meja[0].l6);
            MenuPanel.instance.lTujuh = AESEncrypt.Decrypt(DataMeja.Meja[0].l7);

            // The decrypted data is kept whole in eData, which is sent back as "data". It is also
            // cut into seven two-character pieces at offsets 0, 2, 4 and so on up to 12. A string
            // shorter than 14 characters makes Substring throw.
            string dataKartu = AESEncrypt.Decrypt(DataMeja.Meja[0].data);
            MenuPanel.instance.eData = dataKartu;

            MenuPanel.instance.bSatu = dataKartu.Substring(0, 2);
            MenuPanel.instance.bDua = dataKartu.Substring(2, 2);
            MenuPanel.instance.bTiga = dataKartu.Substring(4, 2);
            MenuPanel.instance.bEmpat = dataKartu.Substring(6, 2);
            MenuPanel.instance.bLima = dataKartu.Substring(8, 2);
            MenuPanel.instance.bEnam = dataKartu.Substring(10, 2);
            MenuPanel.instance.bTujuh = dataKartu.Substring(12, 2);

            // In Allnew mode this enables TombolColok, TombolHome, TombolGantung and
            // TombolBetCollect, stops the card flash and keeps TombolDeal and TombolBigSmall
            // disabled. It also shows sprite 22 of BackgroundHasilPlaySprites.
            if (DataGlobal.instance.PilihanTipeGame == "Allnew")
            {
                MenuPanel.instance.TombolColok.interactable = true;
                AllTable.instance.BackgroundLoginHitam.SetActive(false);

                MenuPanel.instance.KartuFlashStop();
                MenuPanel.instance.FlashAktif = false;

                AllTable.instance.LogoPlay.SetActive(true);

                MenuPanel.instance.TombolDeal.interactable = false;
                MenuPanel.instance.TombolBigSmall.interactable = false;

                MenuPanel.instance.TombolHome.interactable = true;
                MenuPanel.instance.TombolGantung.interactable = true;

                MenuPanel.instance.BackgroundHasilPlay.gameObject.SetActive(true);
                MenuPanel.instance.BackgroundHasilPlay.sprite = MenuPanel.instance.BackgroundHasilPlaySprites[22];

                if (MenuPanel.instance.TombolBetCollect.interactable == false)
                {
                    MenuPanel.instance.TombolBetCollect.interactable = true;
                }
            }
            else if (DataGlobal.instance.PilihanTipeGame == "Original")
            {
                // In Original mode this activates the Full, Credit, bet, hand and Nilai labels and
                // the coin, bet, deal and big-small buttons. TombolCoinMinus, TombolDeal and
                // TombolBigSmall stay non-interactable. It then moves LogoPlay and starts the card
                // flash.
                MenuPanel.instance.Full.gameObject.SetActive(true);
                MenuPanel.instance.Credit.gameObject.SetActive(true);
                MenuPanel.instance.AngkaCredit.gameObject.SetActive(true);
                MenuPanel.instance.Bet.gameObject.SetActive(true);
                MenuPanel.instance.BetSatu.gameObject.SetActive(true);
                MenuPanel.instance.M1.gameObject.SetActive(true);
                MenuPanel.instance.M2.gameObject.SetActive(true);
                MenuPanel.instance.X.gameObject.SetActive(true);
                MenuPanel.instance.Dua.gameObject.SetActive(true);
                MenuPanel.instance.RoyalFlush.gameObject.SetActive(true);
                MenuPanel.instance.FiveOfKind.gameObject.SetActive(true);
                MenuPanel.instance.StraightFlush.gameObject.SetActive(true);
                MenuPanel.instance.FourOfKind.gameObject.SetActive(true);
                MenuPanel.instance.FullHouse.gameObject.SetActive(true);
                MenuPanel.instance.Flush.gameObject.SetActive(true);
                MenuPanel.instance.Straight.gameObject.SetActive(true);
                MenuPanel.instance.ThreeOfKind.gameObject.SetActive(true);
                MenuPanel.instance.TwoPairs.gameObject.SetActive(true);
                MenuPanel.instance.AcePair.gameObject.SetActive(true);
                MenuPanel.instance.NilaiRoyalFlush.gameObject.SetActive(true);
                MenuPanel.instance.NilaiAKingOf5.gameObject.SetActive(true);
                MenuPanel.instance.NilaiStraightFlush.gameObject.SetActive(true);
                MenuPanel.instance.NilaiAKingOf4.gameObject.SetActive(true);
                MenuPanel.instance.NilaiFullHouse.gameObject.SetActive(true);
                MenuPanel.instance.NilaiFlush.gameObject.SetActive(true);
                MenuPanel.instance.NilaiStraight.gameObject.SetActive(true);
                MenuPanel.instance.NilaiAKingOf3.gameObject.SetActive(true);
                MenuPanel.instance.NilaiPair2.gameObject.SetActive(true);
                MenuPanel.instance.NilaiAcePair.gameObject.SetActive(true);

                MenuPanel.instance.TombolColok.gameObject.SetActive(true);
                MenuPanel.instance.TombolCoinPlus.gameObject.SetActive(true);
                MenuPanel.instance.TombolCoinMinus.gameObject.SetActive(true);
                MenuPanel.instance.TombolCoinMinus.interactable = false;
                MenuPanel.instance.TombolBetCollect.gameObject.SetActive(true);
    
                MenuPanel.instance.TombolDeal.gameObject.SetActive(true);
                MenuPanel.instance.TombolDeal.interactable = false;

                MenuPanel.instance.TombolBigSmall.gameObject.SetActive(true);
                MenuPanel.instance.TombolBigSmall.interactable = false;

                MenuPanel.instance.TombolHome.interactable = true;
                MenuPanel.instance.TombolGantung.interactable = true;

                MenuPanel.instance.Meja.gameObject.SetActive(true);
                MenuPanel.instance.Room.gameObject.SetActive(true);

                AllTable.instance.LogoPlay.GetComponent<RectTransform>().localPosition = new Vector2(0f, -42f);

                MenuPanel.instance.FlashAktif = true;
                MenuPanel.instance.KartuFlashStart();
            }
            
            // StartCoroutine runs masukKartuCoroutine at once up to its first yield. The form is
            // therefore built from the MenuPanel values set above, before the panels below are
            // hidden.
            StartCoroutine(masukKartuCoroutine());

            // Once the player is seated, this hides the table list and detail panels and stops the
            // sound.
            AllTable.instance.gameObject.SetActive(false);
            AllTable.instance.tablePilihan.SetActive(false);
            AllTable.instance.tableDetail.SetActive(false);

            DataGlobal.instance.StopSound();
        }
    }

    /// <summary>
    /// Maps a room code to lbKali, bPlay and a RoomMejaSprites index, then posts it through
    /// MasukTipe. "10c", "20c" and "50c" give lbKali "1" with bPlay 10, 20 and 50. "x2", "x5",
    /// "x10" and "x20" give bPlay "50" with lbKali 2, 5, 10 and 20. Sprites 0 to 6 are used in that
    /// order. An unknown code changes nothing and sends nothing.
    /// </summary>
    void MasukMeja(string user, string meja, string room)
    {
        // RoomMeja is shown only in Allnew mode, but its sprite is set in both modes.
        if (DataGlobal.instance.PilihanTipeGame == "Allnew")
        {
            MenuPanel.instance.RoomMeja.gameObject.SetActive(true);
        }

        if (room == "10c")
        {
            MenuPanel.instance.lbKali = "1";
            MenuPanel.instance.bPlay = "10";

            // Removes the padding added in MasukMeja, so "007" is sent as "7".
            meja = Convert.ToString(int.Parse(meja));
            MenuPanel.instance.RoomMeja.sprite = MenuPanel.instance.RoomMejaSprites[0];

            StartCoroutine(MasukTipe(user, meja, "10c"));
        }
        else if (room == "20c")
        {
            MenuPanel.instance.lbKali = "1";
            MenuPanel.instance.bPlay = "20";

            meja = Convert.ToString(int.Parse(meja));
            MenuPanel.instance.RoomMeja.sprite = MenuPanel.instance.RoomMejaSprites[1];

            StartCoroutine(MasukTipe(user, meja, "20c"));
        }
        else if (room == "50c")
        {
            MenuPanel.instance.lbKali = "1";
            MenuPanel.instance.bPlay = "50";

            meja = Convert.ToString(int.Parse(meja));
            MenuPanel.instance.RoomMeja.sprite = MenuPanel.instance.RoomMejaSprites[2];

            StartCoroutine(MasukTipe(user, meja, "50c"));
        }
        else if (room == "x2")
        {
            MenuPanel.instance.lbKali = "2";
            MenuPanel.instance.bPlay = "50";

            meja = Convert.ToString(int.Parse(meja));
            MenuPanel.instance.RoomMeja.sprite = MenuPanel.instance.RoomMejaSprites[3];

            StartCoroutine(MasukTipe(user, meja, "x2"));
        }
        else if (room == "x5")
        {
            MenuPanel.instance.lbKali = "5";
            MenuPanel.instance.bPlay = "50";

            meja = Convert.ToString(int.Parse(meja));
            MenuPanel.instance.RoomMeja.sprite = MenuPanel.instance.RoomMejaSprites[4];

            StartCoroutine(MasukTipe(user, meja, "x5"));
        }
        else if (room == "x10")
        {
            MenuPanel.instance.lbKali = "10";
            MenuPanel.instance.bPlay = "50";

            meja = Convert.ToString(int.Parse(meja));
            MenuPanel.instance.RoomMeja.sprite = MenuPanel.instance.RoomMejaSprites[5];

            StartCoroutine(MasukTipe(user, meja, "x10"));
        }
        else if (room == "x20")
        {
            MenuPanel.instance.lbKali = "20";
            MenuPanel.instance.bPlay = "50";

            meja = Convert.ToString(int.Parse(meja));
            MenuPanel.instance.RoomMeja.sprite = MenuPanel.instance.RoomMejaSprites[6];

            StartCoroutine(MasukTipe(user, meja, "x20"));
        }
    }

    /// <summary>
    /// Posts the encrypted user, meja and room code. The reply is awaited but never read, so a
    /// failed request goes unnoticed.
    /// </summary>
    IEnumerator MasukTipe(string user, string meja, string room)
    {
        WWWForm formData = new WWWForm();
        formData.AddField("user", AESEncrypt.Encrypt(user));
        formData.AddField("meja", AESEncrypt.Encrypt(meja));
        formData.AddField("room", AESEncrypt.Encrypt(room));

        using UnityWebRequest apiData = UnityWebRequest.Post(DataStatic.MasukTipe, formData);
        yield return apiData.SendWebRequest();
    }

    /// <summary>
    /// Sends the seat state read from MenuPanel labels and fields. It reads them when it starts, so
    /// they must already be filled in.
    /// </summary>
    IEnumerator masukKartuCoroutine()
    {
        WWWForm formData = new WWWForm();

        // Parsing and re-converting removes the zero padding from the Meja label, as MasukMeja
        // does.
        formData.AddField("meja", AESEncrypt.Encrypt(Convert.ToString(int.Parse(MenuPanel.instance.Meja.text))));
        formData.AddField("user", AESEncrypt.Encrypt(MenuPanel.instance.Username.text));
        formData.AddField("colok", AESEncrypt.Encrypt(MenuPanel.instance.AngkaFull.text));
        // credit is "0" in Allnew mode and the credit label in Original mode; for any other game
        // type the field is left out.
        if(DataGlobal.instance.PilihanTipeGame == "Allnew")
        {
            formData.AddField("credit", AESEncrypt.Encrypt("0"));

        } else if(DataGlobal.instance.PilihanTipeGame == "Original")
        {
            formData.AddField("credit", AESEncrypt.Encrypt(MenuPanel.instance.AngkaCredit.text));
        }
        formData.AddField("bet1", AESEncrypt.Encrypt(MenuPanel.instance.BetSatu.text));
        formData.AddField("bet2", AESEncrypt.Encrypt(MenuPanel.instance.BetDua.text));
        formData.AddField("bet3", AESEncrypt.Encrypt(MenuPanel.instance.BetTiga.text));
        formData.AddField("bet4", AESEncrypt.Encrypt(MenuPanel.instance.BetEmpat.text));
        formData.AddField("bnsroyal", AESEncrypt.Encrypt(MenuPanel.instance.NilaiBonusRoyalFlush.text));
        formData.AddField("bns5", AESEncrypt.Encrypt(MenuPanel.instance.NilaiBonus5ofAKing.text));
        formData.AddField("bnsstr", AESEncrypt.Encrypt(MenuPanel.instance.NilaiBonusStraightFlush.text));
        formData.AddField("bns4", AESEncrypt.Encrypt(MenuPanel.instance.NilaiBonus4ofAKing.text));
        formData.AddField("bnsfull", AESEncrypt.Encrypt(MenuPanel.instance.NilaiBonusFullHouse.text));
        formData.AddField("royalflush", AESEncrypt.Encrypt(MenuPanel.instance.NilaiRoyalFlush.text));
        formData.AddField("akindof5", AESEncrypt.Encrypt(MenuPanel.instance.NilaiAKingOf5.text));
        formData.AddField("strflush", AESEncrypt.Encrypt(MenuPanel.instance.NilaiStraightFlush.text));
        formData.AddField("akindof4", AESEncrypt.Encrypt(MenuPanel.instance.NilaiAKingOf4.text));
        formData.AddField("fullhouse", AESEncrypt.Encrypt(MenuPanel.instance.NilaiFullHouse.text));
        formData.AddField("flush", AESEncrypt.Encrypt(MenuPanel.instance.NilaiFlush.text));
        formData.AddField("straight", AESEncrypt.Encrypt(MenuPanel.instance.NilaiStraight.text));
        formData.AddField("akindof3", AESEncrypt.Encrypt(MenuPanel.instance.NilaiAKingOf3.text));
        formData.AddField("pair2", AESEncrypt.Encrypt(MenuPanel.instance.NilaiPair2.text));
        formData.AddField("acepair", AESEncrypt.Encrypt(MenuPanel.instance.NilaiAcePair.text));
        formData.AddField("deposit", AESEncrypt.Encrypt(MenuPanel.instance.AngkaDeposit.text));
        formData.AddField("play", AESEncrypt.Encrypt(MenuPanel.instance.Room.text));
        formData.AddField("data", AESEncrypt.Encrypt(MenuPanel.instance.eData));
        // mouse, klik and jp send the same constant values on every entry.
        formData.AddField("mouse", AESEncrypt.Encrypt("0"));
        formData.AddField("klik", AESEncrypt.Encrypt("0"));
        // coin and kali come from bPlay and lbKali, which the room mapping set. bet joins lSatu
        // through lTujuh with no separator.
        formData.AddField("coin", AESEncrypt.Encrypt(MenuPanel.instance.bPlay));
        formData.AddField("kali", AESEncrypt.Encrypt(MenuPanel.instance.lbKali));
        formData.AddField("bet", AESEncrypt.Encrypt(MenuPanel.instance.lSatu + MenuPanel.instance.lDua + MenuPanel.instance.lTiga + MenuPanel.instance.lEmpat + MenuPanel.instance.lLima + MenuPanel.instance.lEnam + MenuPanel.instance.lTujuh));
        formData.AddField("jp", AESEncrypt.Encrypt("B"));

        using UnityWebRequest www = UnityWebRequest.Post(DataStatic.MasukKartu, formData);
        yield return www.SendWebRequest();
    }
}
