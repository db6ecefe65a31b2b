/*
 * Ends a big/small round, leaves a table, and handles shutting down the app, all by reading and
 * writing the text of UI labels. BigSmallExit and BigSmallAkhir share the same reset: restore the
 * main play buttons, stop the blink timer picked by bType, zero every payout label, clear the
 * cards, then compute the net result from saved snapshots and send it through KirimData.
 * BigSmallExit first banks the pending win, while BigSmallAkhir does not; BigSmallAkhir runs one
 * second after AkhirBigSmallCoroutine posts the seven-slot card history. KeluarMeja posts a table
 * exit only when nothing is at stake, and ExitMeja resets the table UI after the server answers
 * "Success". OnApplicationQuit picks between logging out, leaving then logging out, or suspending
 * the table. Every amount is parsed with int.Parse from label text, so those labels must hold
 * plain integer text or a FormatException stops the method midway.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Networking;

public partial class MenuPanel : MonoBehaviour
{
    /// <summary>
    /// Cashes out the big/small round. The pending win is banked before the payout labels are
    /// zeroed, and the result is then sent. In Allnew, HasilWin "50" and AngkaDeposit "200" become
    /// "0" and "250". In Original, the hand's own value label is added to AngkaCredit instead. The
    /// button changes run first and run for any game type.
    /// </summary>
    public void BigSmallExit()
    {
        posisiBerapa = 0;
        TombolBigSmallExit.gameObject.SetActive(false);
        TombolBigSmallBig.gameObject.SetActive(false);
        TombolBigSmallSmall.gameObject.SetActive(false);
        TombolBigSmall.gameObject.SetActive(true);
        TombolBigSmall.interactable = false;
        TombolBetCollect.gameObject.SetActive(true);
        TombolDeal.gameObject.SetActive(true);
        // Only "Allnew" and "Original" do anything past the button changes; any other value leaves
        // the round's labels and timers as they are.
        if (DataGlobal.instance.PilihanTipeGame == "Allnew")
        {
            // bType selects the winning hand, from "6" down to "1". It picks the timer to cancel,
            // the result sprite and the label to read. A value outside "1".."6" skips straight to
            // the shared reset, so nothing is banked.
            if (bType == "6")
            {
                // CancelInvoke by name stops the pending or repeating invoke for this hand. It
                // only matches if the method is named exactly "TimerFullHouse".
                CancelInvoke("TimerFullHouse");
                BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[18];
                // The result line is built from the hand's prefix text and its value label. This
                // must happen before the value is zeroed at the reset below, or it would show 0.
                HasilPerhitungan.text = HasilFullHouse+NilaiFullHouse.text;
                // The win is moved rather than copied: HasilWin is read, set to "0", then added to
                // the parsed deposit and written back as text.
                int nWin = int.Parse(HasilWin.text);
                HasilWin.text = "0";
                NilaiDeposit = int.Parse(AngkaDeposit.text);
                AngkaDeposit.text = Convert.ToString(nWin + NilaiDeposit);
            }
            else if (bType == "5")
            {
                CancelInvoke("TimerFlush");
                BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[20];
                HasilPerhitungan.text = HasilFlush + NilaiFlush.text;
                int nWin = int.Parse(HasilWin.text);
                HasilWin.text = "0";
                NilaiDeposit = int.Parse(AngkaDeposit.text);
                AngkaDeposit.text = Convert.ToString(nWin + NilaiDeposit);
            }
            else if (bType == "4")
            {
                CancelInvoke("TimerStraight");
                BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[30];
                HasilPerhitungan.text = HasilStraight + NilaiStraight.text;
                int nWin = int.Parse(HasilWin.text);
                HasilWin.text = "0";
                NilaiDeposit = int.Parse(AngkaDeposit.text);
                AngkaDeposit.text = Convert.ToString(nWin + NilaiDeposit);
            }
            else if (bType == "3")
            {
                CancelInvoke("TimerTigaofAkind");
                BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[4];
                HasilPerhitungan.text = HasilAKingOf3 + NilaiAKingOf3.text;
                int nWin = int.Parse(HasilWin.text);
                HasilWin.text = "0";
                NilaiDeposit = int.Parse(AngkaDeposit.text);
                AngkaDeposit.text = Convert.ToString(nWin + NilaiDeposit);
            }
            else if (bType == "2")
            {
                CancelInvoke("TimerDuaPair");
                BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[2];
                HasilPerhitungan.text = HasilPair2 + NilaiPair2.text;
                int nWin = int.Parse(HasilWin.text);
                HasilWin.text = "0";
                NilaiDeposit = int.Parse(AngkaDeposit.text);
                AngkaDeposit.text = Convert.ToString(nWin + NilaiDeposit);
            }
            else if (bType == "1")
            {
                CancelInvoke("TimerAcePair");
                BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[0];
                HasilPerhitungan.text = HasilAcePair + NilaiAcePair.text;
                int nWin = int.Parse(HasilWin.text);
                HasilWin.text = "0";
                NilaiDeposit = int.Parse(AngkaDeposit.text);
                AngkaDeposit.text = Convert.ToString(nWin + NilaiDeposit);
            }
            // All ten payout labels are zeroed only after the banking above has read them. Moving
            // this block earlier would bank 0 in the Original branch.
            NilaiRoyalFlush.text = "0";
            NilaiAKingOf5.text = "0";
            NilaiStraightFlush.text = "0";
            NilaiAKingOf4.text = "0";
            NilaiFullHouse.text = "0";
            NilaiFlush.text = "0";
            NilaiStraight.text = "0";
            NilaiAKingOf3.text = "0";
            NilaiPair2.text = "0";
            NilaiAcePair.text = "0";
            // Greying the result line, the payout values and HasilWin marks the result area as no
            // longer live until the next deal recolours it.
            HasilPerhitungan.color = Color.grey;
            NilaiRoyalFlush.color = Color.grey;
            NilaiAKingOf5.color = Color.grey;
            NilaiStraightFlush.color = Color.grey;
            NilaiAKingOf4.color = Color.grey;
            NilaiFullHouse.color = Color.grey;
            NilaiFlush.color = Color.grey;
            NilaiStraight.color = Color.grey;
            NilaiAKingOf3.color = Color.grey;
            NilaiPair2.color = Color.grey;
            NilaiAcePair.color = Color.grey;
            HasilWin.color = Color.grey;
            HapusKartu();
            HasilBigSmall.text = "";
            // NilaiBet is called right before bet01..bet04 are summed below.
            NilaiBet();
            Kali = int.Parse(lbKali);
            // Total stake in the multiplied unit: bets 1, 0, 2, 0 with Kali 10 give 30.
            int nBetAwal = (bet01 + bet02 + bet03 + bet04) * Kali;
            int nDepositAwal = int.Parse(lbDepositAwal);
            // The net change is the live deposit minus the lbDepositAwal snapshot, so a loss is
            // negative: deposit 250 against a start of 300 sends -50.
            int nHasil = int.Parse(AngkaDeposit.text) - nDepositAwal;
            StartCoroutine(KirimData(nHasil, nBetAwal));
        }
        else if (DataGlobal.instance.PilihanTipeGame == "Original")
        {
            // Original banks into credit, not deposit, and takes the amount straight from the
            // hand's value label. HasilWin is neither read nor reset here.
            if (bType == "6")
            {
                CancelInvoke("TimerFullHouse");
                // Example: NilaiFullHouse "40" and AngkaCredit "3" leave AngkaCredit at "43".
                int nWinTotal = int.Parse(NilaiFullHouse.text);
                NilaiCredit = int.Parse(AngkaCredit.text);
                AngkaCredit.text = Convert.ToString(nWinTotal + NilaiCredit);
            }
            else if (bType == "5")
            {
                CancelInvoke("TimerFlush");
                int nWinTotal = int.Parse(NilaiFlush.text);
                NilaiCredit = int.Parse(AngkaCredit.text);
                AngkaCredit.text = Convert.ToString(nWinTotal + NilaiCredit);
            }
            else if (bType == "4")
            {
                CancelInvoke("TimerStraight");
                int nWinTotal = int.Parse(NilaiStraight.text);
                NilaiCredit = int.Parse(AngkaCredit.text);
                AngkaCredit.text = Convert.ToString(nWinTotal + NilaiCredit);
            }
            else if (bType == "3")
            {
                CancelInvoke("TimerTigaofAkind");
                int nWinTotal = int.Parse(NilaiAKingOf3.text);
                NilaiCredit = int.Parse(AngkaCredit.text);
                AngkaCredit.text = Convert.ToString(nWinTotal + NilaiCredit);
            }
            else if (bType == "2")
            {
                CancelInvoke("TimerDuaPair");
                int nWinTotal = int.Parse(NilaiPair2.text);
                NilaiCredit = int.Parse(AngkaCredit.text);
                AngkaCredit.text = Convert.ToString(nWinTotal + NilaiCredit);
            }
            else if (bType == "1")
            {
                CancelInvoke("TimerAcePair");
                int nWinTotal = int.Parse(NilaiAcePair.text);
                NilaiCredit = int.Parse(AngkaCredit.text);
                AngkaCredit.text = Convert.ToString(nWinTotal + NilaiCredit);
            }
            NilaiRoyalFlush.text = "0";
            NilaiAKingOf5.text = "0";
            NilaiStraightFlush.text = "0";
            NilaiAKingOf4.text = "0";
            NilaiFullHouse.text = "0";
            NilaiFlush.text = "0";
            NilaiStraight.text = "0";
            NilaiAKingOf3.text = "0";
            NilaiPair2.text = "0";
            NilaiAcePair.text = "0";
            HapusKartu();
            HasilBigSmall.text = "";
            // The coin buttons follow the new balances. Coin-plus is enabled only when the deposit
            // text is not exactly "0", and coin-minus only when the credit text is not exactly
            // "0".
            if (AngkaDeposit.text == "0")
            {
                TombolCoinPlus.interactable = false;
            }
            else
            {
                TombolCoinPlus.interactable = true;
            }
            if (AngkaCredit.text == "0")
            {
                TombolCoinMinus.interactable = false;
            }
            else
            {
                TombolCoinMinus.interactable = true;
            }
            NilaiBet();
            Kali = int.Parse(lbKali);
            int nCreditAwal = int.Parse(lbCreditAwal);
            int nDepositAwal = int.Parse(lbDepositAwal);
            int nCreditAkhir = int.Parse(AngkaCredit.text);
            int nDepositAkhir = int.Parse(AngkaDeposit.text);
            int nBetAwal = (bet01 + bet02 + bet03 + bet04) * Kali;
            // Credit is converted to deposit units through Kali and added to the deposit, giving
            // one comparable total before and after the round.
            int nKaliAwal = (nCreditAwal * Kali) + nDepositAwal;
            int nKaliAkhir = (nCreditAkhir * Kali) + nDepositAkhir;
            // Worked case: Kali 10, start credit 5 and deposit 100 give 150. End credit 7 and
            // deposit 100 give 170, so nHasil is 20.
            int nHasil = nKaliAkhir - nKaliAwal;
            StartCoroutine(KirimData(nHasil, nBetAwal));
        }
    }

    /// <summary>
    /// Posts the encrypted history slots l1..l7 and the table number. Both the success and the
    /// failure path call BigSmallAkhir one second later; only a reply other than "Success" also
    /// shows the connection popup.
    /// </summary>
    private IEnumerator AkhirBigSmallCoroutine()
    {
        WWWForm form = new WWWForm();
        form.AddField("l1", AESEncrypt.Encrypt(lSatu));
        form.AddField("l2", AESEncrypt.Encrypt(lDua));
        form.AddField("l3", AESEncrypt.Encrypt(lTiga));
        form.AddField("l4", AESEncrypt.Encrypt(lEmpat));
        form.AddField("l5", AESEncrypt.Encrypt(lLima));
        form.AddField("l6", AESEncrypt.Encrypt(lEnam));
        form.AddField("l7", AESEncrypt.Encrypt(lTujuh));
        // The table number is parsed and re-formatted, so " 07" is sent as "7". Text that is not
        // an integer throws before the request is built.
        form.AddField("meja", AESEncrypt.Encrypt(Convert.ToString(int.Parse(Meja.text))));

        using UnityWebRequest www = UnityWebRequest.Post(DataStatic.AkhirBigSmall, form);
        // The coroutine is suspended here until the request completes. The body is then compared
        // with the exact string "Success"; any other text, or an empty body on a network error,
        // goes to the else branch.
        yield return www.SendWebRequest();

        if (www.downloadHandler.text == "Success")
        {
            // Invoke is by method name with a one-second delay, so renaming BigSmallAkhir would
            // break this call without any compile error.
            Invoke("BigSmallAkhir", 1f);
        }
        else
        {
            PeringatanPlay.instance.PopupText("KONEKSI GAGAL\nTIDAK BISA TERKONEKSI DENGAN SERVER\nPERIKSA KONEKSI INTERNET ANDA");
            Invoke("BigSmallAkhir", 1f);
        }
        yield return null;
    }

    /// <summary>
    /// Same reset and report as BigSmallExit, but it never adds the win to deposit or credit. In
    /// Allnew, HasilWin is left as it stands, and nHasil is computed from the deposit as it already
    /// is.
    /// </summary>
    private void BigSmallAkhir()
    {
        posisiBerapa = 0;
        TombolBigSmallExit.gameObject.SetActive(false);
        TombolBigSmallBig.gameObject.SetActive(false);
        TombolBigSmallSmall.gameObject.SetActive(false);
        TombolBigSmall.gameObject.SetActive(true);
        TombolBigSmall.interactable = false;
        TombolBetCollect.gameObject.SetActive(true);
        TombolDeal.gameObject.SetActive(true);
        if (DataGlobal.instance.PilihanTipeGame == "Allnew")
        {
            if (bType == "6")
            {
                CancelInvoke("TimerFullHouse");
                BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[18];
                HasilPerhitungan.text = HasilFullHouse+NilaiFullHouse.text;
            }
            else if (bType == "5")
            {
                CancelInvoke("TimerFlush");
                BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[20];
                HasilPerhitungan.text = HasilFlush + NilaiFlush.text;
            }
            else if (bType == "4")
            {
                CancelInvoke("TimerStraight");
                BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[30];
                HasilPerhitungan.text = HasilStraight + NilaiStraight.text;
            }
            else if (bType == "3")
            {
                CancelInvoke("TimerTigaofAkind");
                BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[4];
                HasilPerhitungan.text = HasilAKingOf3 + NilaiAKingOf3.text;
            }
            else if (bType == "2")
            {
                CancelInvoke("TimerDuaPair");
                BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[2];
                HasilPerhitungan.text = HasilPair2 + NilaiPair2.text;
            }
            else if (bType == "1")
            {
                CancelInvoke("TimerAcePair");
                BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[0];
                HasilPerhitungan.text = HasilAcePair + NilaiAcePair.text;
            }
            NilaiRoyalFlush.text = "0";
            NilaiAKingOf5.text = "0";
            NilaiStraightFlush.text = "0";
            NilaiAKingOf4.text = "0";
            NilaiFullHouse.text = "0";
            NilaiFlush.text = "0";
            NilaiStraight.text = "0";
            NilaiAKingOf3.text = "0";
            NilaiPair2.text = "0";
            NilaiAcePair.text = "0";
            HasilPerhitungan.color = Color.grey;
            NilaiRoyalFlush.color = Color.grey;
            NilaiAKingOf5.color = Color.grey;
            NilaiStraightFlush.color = Color.grey;
            NilaiAKingOf4.color = Color.grey;
            NilaiFullHouse.color = Color.grey;
            NilaiFlush.color = Color.grey;
            NilaiStraight.color = Color.grey;
            NilaiAKingOf3.color = Color.grey;
            NilaiPair2.color = Color.grey;
            NilaiAcePair.color = Color.grey;
            HasilWin.color = Color.grey;
            HapusKartu();
            HasilBigSmall.text = "";
            NilaiBet();
            Kali = int.Parse(lbKali);
            int nBetAwal = (bet01 + bet02 + bet03 + bet04) * Kali;
            int nDepositAwal = int.Parse(lbDepositAwal);
            int nHasil = int.Parse(AngkaDeposit.text) - nDepositAwal;
            StartCoroutine(KirimData(nHasil, nBetAwal));
        }
        else if (DataGlobal.instance.PilihanTipeGame == "Original")
        {
            // In Original only the blink timer is stopped here; the credit label is not touched,
            // so the reported nHasil reflects balances as they already are.
            if (bType == "6")
            {
                CancelInvoke("TimerFullHouse");
            }
            else if (bType == "5")
            {
                CancelInvoke("TimerFlush");
            }
            else if (bType == "4")
            {
                CancelInvoke("TimerStraight");
            }
            else if (bType == "3")
            {
                CancelInvoke("TimerTigaofAkind");
            }
            else if (bType == "2")
            {
                CancelInvoke("TimerDuaPair");
            }
            else if (bType == "1")
            {
                CancelInvoke("TimerAcePair");
            }
            NilaiRoyalFlush.text = "0";
            NilaiAKingOf5.text = "0";
            NilaiStraightFlush.text = "0";
            NilaiAKingOf4.text = "0";
            NilaiFullHouse.text = "0";
            NilaiFlush.text = "0";
            NilaiStraight.text = "0";
            NilaiAKingOf3.text = "0";
            NilaiPair2.text = "0";
            NilaiAcePair.text = "0";
            HapusKartu();
            HasilBigSmall.text = "";
            if (AngkaDeposit.text == "0")
            {
                TombolCoinPlus.interactable = false;
            }
            else
            {
                TombolCoinPlus.interactable = true;
            }
            if (AngkaCredit.text == "0")
            {
                TombolCoinMinus.interactable = false;
            }
            else
            {
                TombolCoinMinus.interactable = true;
            }
            NilaiBet();
            Kali = int.Parse(lbKali);
            int nCreditAwal = int.Parse(lbCreditAwal);
            int nDepositAwal = int.Parse(lbDepositAwal);
            int nCreditAkhir = int.Parse(AngkaCredit.text);
            int nDepositAkhir = int.Parse(AngkaDeposit.text);
            int nBetAwal = (bet01 + bet02 + bet03 + bet04) * Kali;
            int nKaliAwal = (nCreditAwal * Kali) + nDepositAwal;
            int nKaliAkhir = (nCreditAkhir * Kali) + nDepositAkhir;
            int nHasil = nKaliAkhir - nKaliAwal;
            StartCoroutine(KirimData(nHasil, nBetAwal));
        }
    }

    /// <summary>
    /// Pushes KartuAcak onto the front of the seven-slot history and drops the old lTujuh. The
    /// copies run from the oldest slot down: done in the other order, lSatu would overwrite every
    /// slot. For example, A,B,C,D,E,F,G with card X becomes X,A,B,C,D,E,F.
    /// </summary>
    private void SetHasilBigSmallTie()
    {
        lTujuh = lEnam;//6
        lEnam = lLima;//5
        lLima = lEmpat;//4
        lEmpat = lTiga;//3
        lTiga = lDua;//2
        lDua = lSatu;//1
        lSatu = KartuAcak;//id kartu
    }

    /// <summary>
    /// The three big/small buttons are disabled but stay visible. Only the exit paths above hide
    /// them.
    /// </summary>
    private void TombolBigSmallOff()
    {
        TombolBigSmallExit.interactable = false;
        TombolBigSmallBig.interactable = false;
        TombolBigSmallSmall.interactable = false;
    }

    /// <summary>
    /// The three speed presets set the same two fields as a pair: 0.6/0.25, 0.5/0.2 and 0.4/0.15
    /// for Lambat, Sedang and Cepat.
    /// </summary>
    public void KecepatanBukaanKartuLambat()
    {
        KecepatanBukaanKartuFlash = 0.6f;
        KecepatanBukaanKartu = 0.25f;
    }

    public void KecepatanBukaanKartuSedang()
    {
        KecepatanBukaanKartuFlash = 0.5f;
        KecepatanBukaanKartu = 0.2f;
    }

    public void KecepatanBukaanKartuCepat()
    {
        KecepatanBukaanKartuFlash = 0.4f;
        KecepatanBukaanKartu = 0.15f;
    }

    /// <summary>
    /// Leaves the table only when nothing is pending. A TimerNilai invoke still scheduled, or
    /// bMouse "5" together with bKlik "1", makes the call do nothing.
    /// </summary>
    public void KeluarMeja()
    {
        if (!IsInvoking("TimerNilai"))
        {
            if (!(bMouse == "5" && bKlik == "1"))
            {
                if (DataGlobal.instance.PilihanTipeGame == "Allnew")
                {
                    NilaiBet();
                    // Allnew needs all four bets at zero. It passes the current value of hasil,
                    // which this branch does not set.
                    if (bet01 == 0 && bet02 == 0 && bet03 == 0 && bet04 == 0)
                    {
                        StartCoroutine(KeluarMejaCoroutine(hasil));
                    }
                    else
                    {
                        PeringatanPlay.instance.PopupText("SEBELUM DIAKHIRI\nLANJUTKAN PERMAINAN DAHULU");
                    }
                }
                else if (DataGlobal.instance.PilihanTipeGame == "Original")
                {
                    // In Original nothing happens unless the credit label is active, which
                    // ExitMeja turns off after a previous exit.
                    if (AngkaCredit.gameObject.active)
                    {
                        NilaiBet();
                        NilaiCredit = int.Parse(AngkaCredit.text);
                        Kali = int.Parse(lbKali);
                        // hasil is credit times Kali, for example 4 × 10 = 40. The exit below only
                        // runs when the credit is 0, so it passes 0.
                        hasil = NilaiCredit * Kali;
                        if (NilaiCredit == 0 && bet01 == 0 && bet02 == 0 && bet03 == 0 && bet04 == 0)
                        {
                            StartCoroutine(KeluarMejaCoroutine(hasil));
                        }
                        else
                        {
                            // When both bets and credit remain, the unfinished-bets message wins
                            // over the remaining-credit message.
                            if (bet01 != 0 || bet02 != 0 || bet03 != 0 || bet04 != 0)
                            {
                                KartuFlashStop();
                                PeringatanPlay.instance.PopupText("SEBELUM DIAKHIRI\nLANJUTKAN PERMAINAN DAHULU");
                            }
                            else
                            {
                                KartuFlashStop();
                                PeringatanPlay.instance.PopupText("KREDIT MASIH TERSISA\nSILAHKAN 0 KAN KREDIT DAHULU");
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Posts the user, deposit, credit and table, all encrypted. Allnew always reports credit "0",
    /// while Original sends the credit label. On "Success" the UI is reset through ExitMeja;
    /// otherwise the table stays and a popup is shown.
    /// </summary>
    private IEnumerator KeluarMejaCoroutine(int credit)
    {
        WWWForm form = new WWWForm();
        form.AddField("user", AESEncrypt.Encrypt(Username.text));
        form.AddField("deposit", AESEncrypt.Encrypt(AngkaDeposit.text));
        if (DataGlobal.instance.PilihanTipeGame == "Allnew")
        {
            form.AddField("credit", AESEncrypt.Encrypt("0"));
        }
        else if (DataGlobal.instance.PilihanTipeGame == "Original")
        {
            form.AddField("credit", AESEncrypt.Encrypt(AngkaCredit.text));
        }
        form.AddField("meja", AESEncrypt.Encrypt(Convert.ToString(int.Parse(Meja.text))));

        using UnityWebRequest www = UnityWebRequest.Post(DataStatic.KeluarMeja, form);
        yield return www.SendWebRequest();

        if (www.downloadHandler.text == "Success")
        {
            ExitMeja();
        }
        else
        {
            if (DataGlobal.instance.PilihanTipeGame == "Original")
            {
                // Only Original stops the card flash on failure, so the popup is not shown over a
                // flashing layout.
                KartuFlashStop();
            }
            PeringatanPlay.instance.PopupText("KONEKSI GAGAL\nTIDAK BISA TERKONEKSI DENGAN SERVER\nPERIKSA KONEKSI INTERNET ANDA");
        }
        yield return null;
    }

    private void ExitMeja()  // KELUAR MEJA DAN REFRESH MENU
    {
        DataGlobal.instance.RoomTable = "";
        DataGlobal.instance.RoomTableSelected = "";
        Meja.gameObject.SetActive(false);
        Meja.text = "";
        Room.gameObject.SetActive(false);
        Room.text = "";
        AngkaFull.gameObject.SetActive(false);
        // AngkaFull is reset to "A", unlike the bonus labels, which go back to "0".
        AngkaFull.text = "A";
        NilaiBonusRoyalFlush.gameObject.SetActive(false);
        NilaiBonusRoyalFlush.text = "0";
        NilaiBonus5ofAKing.gameObject.SetActive(false);
        NilaiBonus5ofAKing.text = "0";
        NilaiBonusStraightFlush.gameObject.SetActive(false);
        NilaiBonusStraightFlush.text = "0";
        NilaiBonus4ofAKing.gameObject.SetActive(false);
        NilaiBonus4ofAKing.text = "0";
        NilaiBonusFullHouse.gameObject.SetActive(false);
        NilaiBonusFullHouse.text = "0";
        lSatu = "";
        lDua = "";
        lTiga = "";
        lEmpat = "";
        lLima = "";
        lEnam = "";
        lTujuh = "";
        eData = "";
        bSatu = "";
        bDua = "";
        bTiga = "";
        bEmpat = "";
        bLima = "";
        bEnam = "";
        bTujuh = "";
        TombolHome.interactable = false;
        TombolGantung.interactable = false;
        if (DataGlobal.instance.PilihanTipeGame == "Allnew")
        {
            TombolColok.interactable = true;
            RoomMeja.gameObject.SetActive(false);
            RoomMeja.sprite = null;
            TombolBetCollect.interactable = false;
            BackgroundHasilPlay.gameObject.SetActive(false);
            BackgroundHasilPlay.sprite = null;
            BackgroundLoginHitam.gameObject.SetActive(true);
            // FlashAktif is set true ahead of KartuFlashStart, while the Original branch sets it
            // false after KartuFlashStop.
            FlashAktif = true;
            KartuFlashStart();
        }
        else if (DataGlobal.instance.PilihanTipeGame == "Original")
        {
            Full.gameObject.SetActive(false);
            Credit.gameObject.SetActive(false);
            AngkaCredit.gameObject.SetActive(false);
            Bet.gameObject.SetActive(false);
            BetSatu.gameObject.SetActive(false);
            M1.gameObject.SetActive(false);
            M2.gameObject.SetActive(false);
            X.gameObject.SetActive(false);
            Dua.gameObject.SetActive(false);
            RoyalFlush.gameObject.SetActive(false);
            FiveOfKind.gameObject.SetActive(false);
            StraightFlush.gameObject.SetActive(false);
            FourOfKind.gameObject.SetActive(false);
            FullHouse.gameObject.SetActive(false);
            Flush.gameObject.SetActive(false);
            Straight.gameObject.SetActive(false);
            ThreeOfKind.gameObject.SetActive(false);
            TwoPairs.gameObject.SetActive(false);
            AcePair.gameObject.SetActive(false);
            NilaiRoyalFlush.gameObject.SetActive(false);
            NilaiAKingOf5.gameObject.SetActive(false);
            NilaiStraightFlush.gameObject.SetActive(false);
            NilaiAKingOf4.gameObject.SetActive(false);
            NilaiFullHouse.gameObject.SetActive(false);
            NilaiFlush.gameObject.SetActive(false);
            NilaiStraight.gameObject.SetActive(false);
            NilaiAKingOf3.gameObject.SetActive(false);
            NilaiPair2.gameObject.SetActive(false);
            NilaiAcePair.gameObject.SetActive(false);
            TombolColok.gameObject.SetActive(false);
            TombolCoinPlus.gameObject.SetActive(false);
            TombolCoinMinus.gameObject.SetActive(false);
            TombolBetCollect.gameObject.SetActive(false);
            TombolDeal.gameObject.SetActive(false);
            TombolBigSmall.gameObject.SetActive(false);
            KartuFlashStop();
            FlashAktif = false;
            // The logo is moved back to the centre of its parent.
            BackgroundLogoPlay.GetComponent<RectTransform>().localPosition = new Vector2(0, 0);
        }
        DataGlobal.instance.SoundIntro();
    }

    /// <summary>
    /// Unity calls this on quit. With no table, the app logs out. At a table with nothing at stake,
    /// it leaves and then logs out. Otherwise it suspends the table through GantungCoroutine.
    /// </summary>
    private void OnApplicationQuit()
    {
        // An empty table label means no table is joined, since ExitMeja leaves it as "".
        if (Meja.text == "")
        {
            StartCoroutine(LogoutCoroutine());
        }
        else
        {
            NilaiBet();
            if (DataGlobal.instance.PilihanTipeGame == "Allnew")
            {
                // Allnew checks that the deposit is exactly "0", while Original checks the credit
                // label. Either one also needs all four bets at zero.
                if (AngkaDeposit.text == "0" && bet01 == 0 && bet02 == 0 && bet03 == 0 && bet04 == 0)
                {
                    StartCoroutine(KeluarCoroutine());
                }
                else
                {
                    StartCoroutine(GantungCoroutine());
                }
            }
            else if (DataGlobal.instance.PilihanTipeGame == "Original")
            {
                if (AngkaCredit.text == "0" && bet01 == 0 && bet02 == 0 && bet03 == 0 && bet04 == 0)
                {
                    StartCoroutine(KeluarCoroutine());
                }
                else
                {
                    StartCoroutine(GantungCoroutine());
                }
            }
        }
    }

    /// <summary>
    /// Suspends the table from the side menu. Because GantungCoroutine ends in Application.Quit,
    /// this also closes the app.
    /// </summary>
    public void MenuSampingGantung()
    {
        StartCoroutine(GantungCoroutine());
    }

    /// <summary>
    /// Sends only the encrypted user name; the reply is not read.
    /// </summary>
    private IEnumerator LogoutCoroutine()
    {
        WWWForm form = new WWWForm();
        form.AddField("user", AESEncrypt.Encrypt(Username.text));

        using UnityWebRequest www = UnityWebRequest.Post(DataStatic.Logout, form);
        yield return www.SendWebRequest();
    }

    // Nothing is at stake: the table is left as KeluarMeja leaves it, then the user logs out.
    private IEnumerator KeluarCoroutine()
    {
        // Yielding an IEnumerator runs it to the end before the next line. Logout is therefore
        // posted only after the exit request completes, whatever its answer.
        yield return KeluarMejaCoroutine(hasil);
        yield return LogoutCoroutine();
    }

    // The table stays the user's, and AwalMain resumes it at the next login as the snapshot sent
    // first leaves it.
    private IEnumerator GantungCoroutine()
    {
        // masukKartu runs to completion before the suspend form is built.
        yield return masukKartu();
        WWWForm form = new WWWForm();
        form.AddField("user", AESEncrypt.Encrypt(Username.text));
        // The same integer round-trip as the other posts: an empty or non-numeric table label
        // throws here, before anything is sent.
        form.AddField("meja", AESEncrypt.Encrypt(Convert.ToString(int.Parse(Meja.text))));
        form.AddField("deposit", AESEncrypt.Encrypt(AngkaDeposit.text));
        if (DataGlobal.instance.PilihanTipeGame == "Allnew")
        {
            form.AddField("credit", AESEncrypt.Encrypt("0"));
        }
        else if (DataGlobal.instance.PilihanTipeGame == "Original")
        {
            form.AddField("credit", AESEncrypt.Encrypt(AngkaCredit.text));
        }

        using UnityWebRequest www = UnityWebRequest.Post(DataStatic.Gantung, form);
        yield return www.SendWebRequest();
        // The app quits whatever the server answered, once the request has finished. In the Unity
        // Editor, Application.Quit has no effect.
        Application.Quit();
    }
}
