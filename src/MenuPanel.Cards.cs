/*
 * Shows a seven-card hand step by step and reports the table's state to the server. Step methods
 * run repeatedly and share PosisiKartu, doing one action per call: each call either shows a face
 * through TampilKartu, shows a card back, or sends an update. Every sequence ends by cancelling
 * its own repeat and setting PosisiKartu back to 1, so the next sequence starts from step 1. It
 * then either re-enables Deal or sets bKlik, bMouse and eScan and calls scanRoyalFlush3.
 * masukKartu posts an AES-encrypted form with the table, bets, payout values, eData and those
 * flags; kecil dims two cards chosen by eData and schedules MusikMain.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Networking;

public partial class MenuPanel : MonoBehaviour
{
    /// <summary>
    /// Draws one card face into slot posisiBerapa*7+Nomer, so with posisiBerapa 1 card 3 lands in
    /// Kartu[10]; the calls here pass Nomer 1 to 7.
    /// </summary>
    private void TampilKartu(int Nomer, string Data)
    {
        // Data needs at least two characters, suit then rank; a shorter string makes Substring
        // throw, and the calling step's catch then retries it on the next call.
        string tipe = Data.Substring(0, 1);
        string angka = Data.Substring(1, 1);

        if (tipe == "c")
        {
            // Each suit array holds 13 sprites per mode, and the offset is the rank. For example
            // "cQ" in mode 1 gives club[13+11]=club[24], and "c7" in mode 0 gives club[7]. A rank
            // other than A, J, Q, K or a digit makes int.Parse throw FormatException.
            if (angka == "A") Kartu[posisiBerapa * 7 + Nomer].sprite = club[(modeBerapa * 13) + 1];
            else if (angka == "J") Kartu[posisiBerapa * 7 + Nomer].sprite = club[(modeBerapa * 13) + 10];
            else if (angka == "Q") Kartu[posisiBerapa * 7 + Nomer].sprite = club[(modeBerapa * 13) + 11];
            else if (angka == "K") Kartu[posisiBerapa * 7 + Nomer].sprite = club[(modeBerapa * 13) + 12];
            else Kartu[posisiBerapa * 7 + Nomer].sprite = club[(modeBerapa * 13) + int.Parse(angka)];
        }
        else if (tipe == "d")
        {
            if (angka == "A") Kartu[posisiBerapa * 7 + Nomer].sprite = diamond[(modeBerapa * 13) + 1];
            else if (angka == "J") Kartu[posisiBerapa * 7 + Nomer].sprite = diamond[(modeBerapa * 13) + 10];
            else if (angka == "Q") Kartu[posisiBerapa * 7 + Nomer].sprite = diamond[(modeBerapa * 13) + 11];
            else if (angka == "K") Kartu[posisiBerapa * 7 + Nomer].sprite = diamond[(modeBerapa * 13) + 12];
            else Kartu[posisiBerapa * 7 + Nomer].sprite = diamond[(modeBerapa * 13) + int.Parse(angka)];
        }
        else if (tipe == "h")
        {
            if (angka == "A") Kartu[posisiBerapa * 7 + Nomer].sprite = heart[(modeBerapa * 13) + 1];
            else if (angka == "J") Kartu[posisiBerapa * 7 + Nomer].sprite = heart[(modeBerapa * 13) + 10];
            else if (angka == "Q") Kartu[posisiBerapa * 7 + Nomer].sprite = heart[(modeBerapa * 13) + 11];
            else if (angka == "K") Kartu[posisiBerapa * 7 + Nomer].sprite = heart[(modeBerapa * 13) + 12];
            else Kartu[posisiBerapa * 7 + Nomer].sprite = heart[(modeBerapa * 13) + int.Parse(angka)];
        }
        else if (tipe == "s")
        {
            if (angka == "A") Kartu[posisiBerapa * 7 + Nomer].sprite = spade[(modeBerapa * 13) + 1];
            else if (angka == "J") Kartu[posisiBerapa * 7 + Nomer].sprite = spade[(modeBerapa * 13) + 10];
            else if (angka == "Q") Kartu[posisiBerapa * 7 + Nomer].sprite = spade[(modeBerapa * 13) + 11];
            else if (angka == "K") Kartu[posisiBerapa * 7 + Nomer].sprite = spade[(modeBerapa * 13) + 12];
            else Kartu[posisiBerapa * 7 + Nomer].sprite = spade[(modeBerapa * 13) + int.Parse(angka)];
        }
        else if (tipe == "j")
        {
            // Jokers use two sprites per mode, B then R; any other rank, or an unknown suit
            // letter, leaves the slot unchanged.
            if (angka == "B") Kartu[posisiBerapa * 7 + Nomer].sprite = joker[(modeBerapa * 2) + 0];
            else if (angka == "R") Kartu[posisiBerapa * 7 + Nomer].sprite = joker[(modeBerapa * 2) + 1];
        }
    }

    /// <summary>
    /// Picks the values for the mouse, click and jackpot fields, then starts the upload and returns
    /// its Coroutine handle.
    /// </summary>
    private Coroutine masukKartu()
    {
        string jpnya;
        // Only these four jackpot codes are passed through; every other lbKodeJP, including empty,
        // is sent as "B".
        if (lbKodeJP == "J4K" || lbKodeJP == "JSTRF" || lbKodeJP == "J5K" || lbKodeJP == "JRF") jpnya = lbKodeJP;
        else jpnya = "B";
        string mousenya, klikknya;
        // When all four bet boxes read exactly "0", mouse and click are sent as "0" whatever
        // bMouse and bKlik hold.
        if (BetSatu.text == "0" && BetDua.text == "0" && BetTiga.text == "0" && BetEmpat.text == "0")
        {
            mousenya = "0";
            klikknya = "0";
        }
        else
        {
            mousenya = bMouse;
            klikknya = bKlik;
        }
        return StartCoroutine(masukKartuCoroutine(mousenya, klikknya, jpnya));
    }

    // Keeps the server's snapshot of the open table current; Update calls it every waitTime.
    private void masukExt()
    {
        // The upload runs Meja.text through int.Parse, so nothing is sent while no table number is
        // shown.
        if (Meja.text != "")
        {
            masukKartu();
        }
    }

    // The menu buttons are locked while a round runs and unlocked when it ends.
    private void TombolNonAktif(bool aktif)
    {
        // aktif goes straight to interactable, so true unlocks all thirteen buttons and false
        // locks them.
        TombolBackground.interactable = aktif;
        TombolGames.interactable = aktif;
        TombolMeja.interactable = aktif;
        TombolPenarikanDeposit.interactable = aktif;
        TombolTransferDeposit.interactable = aktif;
        TombolPilihan.interactable = aktif;
        TombolRoom10c.interactable = aktif;
        TombolRoom20c.interactable = aktif;
        TombolRoom50c.interactable = aktif;
        TombolRoomx2.interactable = aktif;
        TombolRoomx5.interactable = aktif;
        TombolRoomx10.interactable = aktif;
        TombolRoomx20.interactable = aktif;
    }

    /// <summary>
    /// Builds the form with every value encrypted by AESEncrypt.Encrypt, then posts it to
    /// DataStatic.MasukKartu.
    /// </summary>
    IEnumerator masukKartuCoroutine(string Mouse, string Klik, string Jp)
    {
        WWWForm form = new WWWForm();
        // Parsing and reformatting the table number drops leading zeros, so "007" is sent as "7";
        // non-numeric text throws FormatException.
        form.AddField("meja", AESEncrypt.Encrypt(System.Convert.ToString(int.Parse(Meja.text))));
        form.AddField("user", AESEncrypt.Encrypt(Username.text));
        form.AddField("colok", AESEncrypt.Encrypt(AngkaFull.text));

        // "Allnew" always sends credit "0" and "Original" sends the shown credit; any other
        // PilihanTipeGame adds no credit field at all.
        if (DataGlobal.instance.PilihanTipeGame == "Allnew") form.AddField("credit", AESEncrypt.Encrypt("0")); 
        else if (DataGlobal.instance.PilihanTipeGame == "Original") form.AddField("credit", AESEncrypt.Encrypt(AngkaCredit.text));
        
        form.AddField("bet1", AESEncrypt.Encrypt(BetSatu.text));
        form.AddField("bet2", AESEncrypt.Encrypt(BetDua.text));
        form.AddField("bet3", AESEncrypt.Encrypt(BetTiga.text));
        form.AddField("bet4", AESEncrypt.Encrypt(BetEmpat.text));
        form.AddField("bnsroyal", AESEncrypt.Encrypt(NilaiBonusRoyalFlush.text));
        form.AddField("bns5", AESEncrypt.Encrypt(NilaiBonus5ofAKing.text));
        form.AddField("bnsstr", AESEncrypt.Encrypt(NilaiBonusStraightFlush.text));
        form.AddField("bns4", AESEncrypt.Encrypt(NilaiBonus4ofAKing.text));
        form.AddField("bnsfull", AESEncrypt.Encrypt(NilaiBonusFullHouse.text));
        form.AddField("royalflush", AESEncrypt.Encrypt(NilaiRoyalFlush.text));
        form.AddField("akindof5", AESEncrypt.Encrypt(NilaiAKingOf5.text));
        form.AddField("strflush", AESEncrypt.Encrypt(NilaiStraightFlush.text));
        form.AddField("akindof4", AESEncrypt.Encrypt(NilaiAKingOf4.text));
        form.AddField("fullhouse", AESEncrypt.Encrypt(NilaiFullHouse.text));
        form.AddField("flush", AESEncrypt.Encrypt(NilaiFlush.text));
        form.AddField("straight", AESEncrypt.Encrypt(NilaiStraight.text));
        form.AddField("akindof3", AESEncrypt.Encrypt(NilaiAKingOf3.text));
        form.AddField("pair2", AESEncrypt.Encrypt(NilaiPair2.text));
        form.AddField("acepair", AESEncrypt.Encrypt(NilaiAcePair.text));

        form.AddField("deposit", AESEncrypt.Encrypt(AngkaDeposit.text));
        form.AddField("play", AESEncrypt.Encrypt(Room.text));
        // eData is sent as it stands; TutupKartu reads the same string later to choose which cards
        // to dim.
        form.AddField("data", AESEncrypt.Encrypt(eData));
        form.AddField("mouse", AESEncrypt.Encrypt(Mouse));
        form.AddField("klik", AESEncrypt.Encrypt(Klik));
        form.AddField("coin", AESEncrypt.Encrypt(bPlay));
        form.AddField("kali", AESEncrypt.Encrypt(lbKali));

        // The seven card fields lSatu to lTujuh are combined with + into the single bet value.
        form.AddField("bet", AESEncrypt.Encrypt(lSatu + lDua + lTiga + lEmpat + lLima + lEnam + lTujuh));
        form.AddField("jp", AESEncrypt.Encrypt(Jp));

        using UnityWebRequest www = UnityWebRequest.Post(DataStatic.MasukKartu, form);
        // The coroutine only waits for the request to finish, without reading the response, and
        // the using declaration disposes the request when the coroutine ends.
        yield return www.SendWebRequest();
    }

    /// <summary>
    /// First deal. It activates the background, shows card 1, shows a back on slot 2, shows card 3,
    /// sends an update with bMouse "1", and then hands control back to the player.
    /// </summary>
    private void Kartu123()
    {
        // Step 1 has no try block, so an exception from BackgroundAktif leaves PosisiKartu at 1
        // and the step runs again on the next call.
        if (PosisiKartu == 1)
        {
            BackgroundAktif();
            PosisiKartu++;
        }
        else if (PosisiKartu == 2)
        {
            // Each catch sets PosisiKartu to the step's own number, so a card whose data is not
            // ready is tried again on the next repeat instead of being skipped.
            try
            {
                TampilKartu(1, bSatu);
                DataGlobal.instance.SoundKartuBuka1();
                PosisiKartu++;
            }
            catch (System.Exception) { PosisiKartu = 2; }
        }
        else if (PosisiKartu == 3)
        {
            try
            {
                // tutup holds one card-back sprite per mode, indexed by modeBerapa alone.
                Kartu[posisiBerapa * 7 + 2].sprite = tutup[modeBerapa];
                PosisiKartu++;
            }
            catch (System.Exception) { PosisiKartu = 3; }
        }
        else if (PosisiKartu == 4)
        {
            try
            {
                TampilKartu(3, bTiga);
                PosisiKartu++;
            }
            catch (System.Exception) { PosisiKartu = 4; }
        }
        else if (PosisiKartu == 5)
        {
            try
            {
                // bMouse is set before masukKartu so this upload already carries stage "1" (unless
                // all bets are "0").
                bMouse = "1";
                masukKartu();
                PosisiKartu++;
            }
            catch (System.Exception) { PosisiKartu = 5; }
        }
        else if (PosisiKartu == 6)
        {
            try
            {
                // This ends the repeat and resets the state before Deal is re-enabled, so a new
                // sequence starts again at step 1.
                CancelInvoke("Kartu123");
                PosisiKartu = 1;
                timer = 0;
                OnOffTombolBetCollect();
                TombolDeal.interactable = true;
            }
            catch (System.Exception) { PosisiKartu = 6; }
        }
    }

    /// <summary>
    /// Second deal. It shows a back on slot 4, shows card 5, then records stage "2" in bMouse and
    /// re-enables Deal.
    /// </summary>
    private void Kartu45()
    {
        if (PosisiKartu == 1)
        {
            try
            {
                Kartu[posisiBerapa * 7 + 4].sprite = tutup[modeBerapa];
                DataGlobal.instance.SoundKartuBuka2();
                PosisiKartu++;
            }
            catch (System.Exception) { PosisiKartu = 1; }
        }
        else if (PosisiKartu == 2)
        {
            try
            {
                TampilKartu(5, bLima);
                PosisiKartu++;
            }
            catch (System.Exception) { PosisiKartu = 2; }
        }
        else if (PosisiKartu == 3)
        {
            try
            {
                CancelInvoke("Kartu45");
                PosisiKartu = 1;
                // bMouse is only recorded here; the next masukKartu call (from masukExt or a later
                // step) sends it.
                bMouse = "2";
                timer = 0;
                OnOffTombolBetCollect();
                TombolDeal.interactable = true;
            }
            catch (System.Exception) { PosisiKartu = 3; }
        }
    }

    /// <summary>
    /// Third deal. It shows card 6, records stage "3" and re-enables Deal.
    /// </summary>
    private void Kartu6()
    {
        if (PosisiKartu == 1)
        {
            try
            {
                TampilKartu(6, bEnam);
                DataGlobal.instance.SoundKartuBuka1();
                PosisiKartu++;
            }
            catch (System.Exception) { PosisiKartu = 1; }
        }
        else if (PosisiKartu == 2)
        {
            try
            {
                CancelInvoke("Kartu6");
                PosisiKartu = 1;
                bMouse = "3";
                timer = 0;
                OnOffTombolBetCollect();
                TombolDeal.interactable = true;
            }
            catch (System.Exception) { PosisiKartu = 2; }
        }
    }

    /// <summary>
    /// Final reveal after the third deal. It shows card 7 and then replaces the backs on slots 2
    /// and 4 with their faces.
    /// </summary>
    private void Kartu7()
    {
        if (PosisiKartu == 1)
        {
            try
            {
                TampilKartu(7, bTujuh);
                DataGlobal.instance.SoundKartuBuka2();
                PosisiKartu++;
            }
            catch (System.Exception) { PosisiKartu = 1; }
        }
        else if (PosisiKartu == 2)
        {
            try
            {
                // Slot 2 had a card back from Kartu123 step 3; showing bDua here replaces it.
                TampilKartu(2, bDua);
                PosisiKartu++;
            }
            catch (System.Exception) { PosisiKartu = 2; }
        }
        else if (PosisiKartu == 3)
        {
            try
            {
                TampilKartu(4, bEmpat);
                PosisiKartu++;
            }
            catch (System.Exception) { PosisiKartu = 3; }
        }
        else if (PosisiKartu == 4)
        {
            try
            {
                // Unlike the deal steps, this sets no timer and leaves Deal as it is; the result
                // moves on to scanRoyalFlush3 with click "1" and stage "7".
                CancelInvoke("Kartu7");
                PosisiKartu = 1;
                bKlik = "1";
                bMouse = "7";
                eScan = "1";
                scanRoyalFlush3();
            }
            catch (System.Exception) { PosisiKartu = 4; }
        }
    }

    /// <summary>
    /// Reveals the rest of the hand after only the first deal. It shows a back on slot 4, then the
    /// faces of slots 5, 6, 7, 2 and 4, one per call.
    /// </summary>
    private void KartuKanan56724()
    {
        if (PosisiKartu == 1)
        {
            try
            {
                Kartu[posisiBerapa * 7 + 4].sprite = tutup[modeBerapa];
                DataGlobal.instance.SoundKartuBuka2();
                PosisiKartu++;
            }
            catch (System.Exception) { PosisiKartu = 1; }
        }
        else if (PosisiKartu == 2)
        {
            try
            {
                TampilKartu(5, bLima);
                PosisiKartu++;
            }
            catch (System.Exception) { PosisiKartu = 2; }
        }
        else if (PosisiKartu == 3)
        {
            try
            {
                TampilKartu(6, bEnam);
                PosisiKartu++;
            }
            catch (System.Exception) { PosisiKartu = 3; }
        }
        else if (PosisiKartu == 4)
        {
            try
            {
                TampilKartu(7, bTujuh);
                PosisiKartu++;
            }
            catch (System.Exception) { PosisiKartu = 4; }
        }
        else if (PosisiKartu == 5)
        {
            try
            {
                TampilKartu(2, bDua);
                PosisiKartu++;
            }
            catch (System.Exception) { PosisiKartu = 5; }
        }
        else if (PosisiKartu == 6)
        {
            try
            {
                TampilKartu(4, bEmpat);
                PosisiKartu++;
            }
            catch (System.Exception) { PosisiKartu = 6; }
        }
        else if (PosisiKartu == 7)
        {
            try
            {
                CancelInvoke("KartuKanan56724");
                PosisiKartu = 1;
                bKlik = "1";
                // The stage is set to "1", the same value Kartu123 leaves, so kecil maps it to
                // lbKecil "1".
                bMouse = "1";
                eScan = "1";
                scanRoyalFlush3();
            }
            catch (System.Exception) { PosisiKartu = 7; }
        }
    }

    /// <summary>
    /// Reveals the rest of the hand after the second deal: slots 6, 7, 2 and 4 in that order.
    /// </summary>
    private void KartuKanan6724()
    {
        if (PosisiKartu == 1)
        {
            try
            {
                TampilKartu(6, bEnam);
                DataGlobal.instance.SoundKartuBuka1();
                PosisiKartu++;
            }
            catch (System.Exception) { PosisiKartu = 1; }
        }
        else if (PosisiKartu == 2)
        {
            try
            {
                TampilKartu(7, bTujuh);
                PosisiKartu++;
            }
            catch (System.Exception) { PosisiKartu = 2; }
        }
        else if (PosisiKartu == 3)
        {
            try
            {
                TampilKartu(2, bDua);
                PosisiKartu++;
            }
            catch (System.Exception) { PosisiKartu = 3; }
        }
        else if (PosisiKartu == 4)
        {
            try
            {
                TampilKartu(4, bEmpat);
                PosisiKartu++;
            }
            catch (System.Exception) { PosisiKartu = 4; }
        }
        else if (PosisiKartu == 5)
        {
            try
            {
                CancelInvoke("KartuKanan6724");
                PosisiKartu = 1;
                bKlik = "1";
                // Stage "2" matches what Kartu45 records, so kecil gives lbKecil "2".
                bMouse = "2";
                eScan = "1";
                scanRoyalFlush3();
            }
            catch (System.Exception) { PosisiKartu = 5; }
        }
    }

    /// <summary>
    /// Reveals the rest of the hand after the third deal: slots 7, 2 and 4 in that order.
    /// </summary>
    private void KartuKanan724()
    {
        if (PosisiKartu == 1)
        {
            try
            {
                TampilKartu(7, bTujuh);
                DataGlobal.instance.SoundKartuBuka2();
                PosisiKartu++;
            }
            catch (System.Exception) { PosisiKartu = 1; }
        }
        else if (PosisiKartu == 2)
        {
            try
            {
                TampilKartu(2, bDua);
                PosisiKartu++;
            }
            catch (System.Exception) { PosisiKartu = 2; }
        }
        else if (PosisiKartu == 3)
        {
            try
            {
                TampilKartu(4, bEmpat);
                PosisiKartu++;
            }
            catch (System.Exception) { PosisiKartu = 3; }
        }
        else if (PosisiKartu == 4)
        {
            try
            {
                CancelInvoke("KartuKanan724");
                PosisiKartu = 1;
                bKlik = "1";
                // Stage "3" matches what Kartu6 records, so kecil gives lbKecil "3".
                bMouse = "3";
                eScan = "1";
                scanRoyalFlush3();
            }
            catch (System.Exception) { PosisiKartu = 4; }
        }
    }

    /// <summary>
    /// Only stages "1" to "3" carry into lbKecil; "7" from Kartu7, or any other value, makes it
    /// empty.
    /// </summary>
    private void kecil()
    {
        if (bMouse == "1") lbKecil = "1";
        else if (bMouse == "2") lbKecil = "2";
        else if (bMouse == "3") lbKecil = "3";
        else lbKecil = "";
        KartuTutup();
    }

    private void TutupKartu()
    {
        // The last space-separated field of eData is the dimming code, for example the third of "a
        // b 25" or the fourth of "a b c 25".
        ptgKartu = eData.Split(' ');
        string kodeTutup = "";

        // eData has to split into three or four parts; for any other count kodeTutup stays empty
        // and the Substring(0, 1) below throws.
        if (ptgKartu.Length == 3) kodeTutup = ptgKartu[2];
        else if (ptgKartu.Length == 4) kodeTutup = ptgKartu[3];

        // The first digit picks the first slot to tint with warnaGelapTutup, for example "2" in
        // "25" darkens slot 2 of the current position.
        if (kodeTutup.Substring(0, 1) == "1") Kartu[posisiBerapa * 7 + 1].color = warnaGelapTutup;
        else if (kodeTutup.Substring(0, 1) == "2") Kartu[posisiBerapa * 7 + 2].color = warnaGelapTutup;
        else if (kodeTutup.Substring(0, 1) == "3") Kartu[posisiBerapa * 7 + 3].color = warnaGelapTutup;
        else if (kodeTutup.Substring(0, 1) == "4") Kartu[posisiBerapa * 7 + 4].color = warnaGelapTutup;
        else if (kodeTutup.Substring(0, 1) == "5") Kartu[posisiBerapa * 7 + 5].color = warnaGelapTutup;
        else if (kodeTutup.Substring(0, 1) == "6") Kartu[posisiBerapa * 7 + 6].color = warnaGelapTutup;
        else if (kodeTutup.Substring(0, 1) == "7") Kartu[posisiBerapa * 7 + 7].color = warnaGelapTutup;

        // Substring(1) takes everything after the first digit, so "25" also darkens slot 5. A
        // one-digit code gives "", which matches no branch, and a longer tail such as "57" also
        // matches nothing.
        if (kodeTutup.Substring(1) == "1") Kartu[posisiBerapa * 7 + 1].color = warnaGelapTutup;
        else if (kodeTutup.Substring(1) == "2") Kartu[posisiBerapa * 7 + 2].color = warnaGelapTutup;
        else if (kodeTutup.Substring(1) == "3") Kartu[posisiBerapa * 7 + 3].color = warnaGelapTutup;
        else if (kodeTutup.Substring(1) == "4") Kartu[posisiBerapa * 7 + 4].color = warnaGelapTutup;
        else if (kodeTutup.Substring(1) == "5") Kartu[posisiBerapa * 7 + 5].color = warnaGelapTutup;
        else if (kodeTutup.Substring(1) == "6") Kartu[posisiBerapa * 7 + 6].color = warnaGelapTutup;
        else if (kodeTutup.Substring(1) == "7") Kartu[posisiBerapa * 7 + 7].color = warnaGelapTutup;
    }

    private void KartuTutup()
    {
        TutupKartu();
        DataGlobal.instance.SoundKartuHidup();
        // MusikMain starts one second after the dimming and its sound, not at once.
        Invoke(nameof(MusikMain), 1);
    }
}
