/*
 * Closes each round of the card-table panel and resets the board for the next one.
 * lanjutMasukHistori works out the total bet and the coin change. It sends listed big-hand or
 * jackpot results through KirimDataWin with a message and card string, and every other result
 * through KirimData. Both coroutines post an AES-encrypted form and split the decrypted reply on
 * '>'. A "KARTU" reply stores new card data and calls AcakKartu; a "KIRIMAN" reply stores data and
 * a jackpot code, then lanjutBacaDariServer cuts the card codes and either scans or schedules
 * TimerRefresh, which zeroes the round and re-enables betting or calls Mati.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using TMPro;
using System.Collections;
using System.Collections.Generic;

public partial class MenuPanel : MonoBehaviour
{
    /// <summary>
    /// Each call moves PosisiKartuFlash one step and draws one face into slot posisiBerapa*7+step,
    /// so steps 1 to 7 fill seven slots and step 8 clears them. For example, with posisiBerapa 1
    /// the slots written are Kartu[8] through Kartu[14]. Joker sprites come two per mode and suit
    /// sprites thirteen per mode, so modeBerapa picks the block.
    /// </summary>
    void KartuFlash()
    {
        // The animation runs only while BetSatu shows "0"; once a bet appears, the else branch
        // stops the scheduled calls and clears the board.
        if (BetSatu.text == "0")
        {
            PosisiKartuFlash = PosisiKartuFlash + 1;
            if (PosisiKartuFlash == 1)
            {
                // Only the first step turns the background on, before the first card is drawn.
                BackgroundAktif();
                Kartu[posisiBerapa * 7 + 1].sprite = joker[modeBerapa * 2 + 1];
            }
            else if (PosisiKartuFlash == 2)
            {
                Kartu[posisiBerapa * 7 + 2].sprite = tutup[modeBerapa];
            }
            else if (PosisiKartuFlash == 3)
            {
                Kartu[posisiBerapa * 7 + 3].sprite = joker[modeBerapa * 2];
            }
            else if (PosisiKartuFlash == 4)
            {
                Kartu[posisiBerapa * 7 + 4].sprite = tutup[modeBerapa];
            }
            else if (PosisiKartuFlash == 5)
            {
                // Mode 2 takes offset 8 inside its 13-sprite block and every other mode takes
                // offset 12. For example, modeBerapa 1 gives heart[25] and mode 2 gives heart[34].
                if (modeBerapa == 2)
                {
                    Kartu[posisiBerapa * 7 + 5].sprite = heart[modeBerapa * 13 + 8];
                }
                else
                {
                    Kartu[posisiBerapa * 7 + 5].sprite = heart[modeBerapa * 13 + 12];
                }
            }
            else if (PosisiKartuFlash == 6)
            {
                if (modeBerapa == 2)
                {
                    Kartu[posisiBerapa * 7 + 6].sprite = spade[modeBerapa * 13 + 8];
                }
                else
                {
                    Kartu[posisiBerapa * 7 + 6].sprite = spade[modeBerapa * 13 + 12];
                }
            }
            else if (PosisiKartuFlash == 7)
            {
                if (modeBerapa == 2)
                {
                    Kartu[posisiBerapa * 7 + 7].sprite = diamond[modeBerapa * 13 + 8];
                }
                else
                {
                    Kartu[posisiBerapa * 7 + 7].sprite = diamond[modeBerapa * 13 + 12];
                }
            }
            else if (PosisiKartuFlash == 8)
            {
                // Step 8 puts the counter back to 0 through ResetFlash, so the next call starts
                // again at step 1 and the cycle repeats.
                ResetFlash();
            }
        }
        else
        {
            // The string passed to CancelInvoke must match the method name exactly, or the
            // scheduled calls keep running.
            CancelInvoke("KartuFlash");
            ResetFlash();
            // FlashAktif is set only on this cancel path, after the board has been cleared.
            FlashAktif = true;
            
        }
    }
    /// <summary>
    /// Clears every card, shows the logo background and zeroes the step counter. The end of a flash
    /// cycle and the cancel path both use it, so they leave the board in the same state.
    /// </summary>
    void ResetFlash()
    {
        HapusKartu();
        BackgroundLogoPlay.gameObject.SetActive(true);
        PosisiKartuFlash = 0;
    }
    /// <summary>
    /// Zeroes all per-round strings, payout labels and bet labels, hides the second to fourth bet
    /// labels and reloads the cards. It then uses the game type to choose between letting the
    /// player bet again and calling Mati.
    /// </summary>
    void TimerRefresh()
    {
       
        TombolNonAktif(true);
        lbDepositAwal = "0";
        bType = "0";
        lbType = "0";
        lbJPnya = "0";
        lbTimer = "0";
        bTimer = "0";
        lbTimerTakeCoinWin = "0";
        NilaiBonusFullHouse.text = "0";
        NilaiBonusFullHouse.text = "0";
        BetSatu.text = "0";

        BetDua.gameObject.SetActive(false);
        BetDua.text = "0";

        BetTiga.gameObject.SetActive(false);
        BetTiga.text = "0";

        BetEmpat.gameObject.SetActive(false);
        BetEmpat.text = "0";

        TombolColok.interactable = true;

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

        // The cards are cleared and the logo shown before masukKartu runs and the timer is zeroed.
        HapusKartu();
        BackgroundLogoPlay.gameObject.SetActive(true);
        TombolDeal.interactable = false;
        lbGantiColok = "TDK";
        // These scan and click flags go back to their idle values here; lanjutMasukHistori sets
        // bKlik "1" and bMouse "7" while a round is being recorded.
        eScan = "1";
        bKlik = "0";
        bMouse = "0";
        masukKartu();
        timer = 0;
        


        // In Allnew mode the result area shows a fixed background sprite and the deposit is
        // checked against the room cost.
        if (DataGlobal.instance.PilihanTipeGame == "Allnew")
        {
            ClearHasilPerhitungan();
            BetSatu.gameObject.SetActive(false);
            BackgroundHasilPlay.gameObject.SetActive(true);
            BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[22];
            HasilWin.gameObject.SetActive(false);
            // Int32.Parse throws FormatException if lbKali or the deposit text is not a plain
            // integer.
            Kali = Int32.Parse(lbKali);
            NilaiDeposit = Int32.Parse(AngkaDeposit.text);
            // Room cost is 10 for "10c", 20 for "20c" and 50 times Kali for any other room. For
            // example, Kali 3 gives 150, so a deposit of 120 is too low.
            if (Room.text == "10c")
            {
                PlayRoom = 10;
            }
            else if (Room.text == "20c")
            {
                PlayRoom = 20;
            }
            else
            {
                PlayRoom = 50 * Kali;
            }
            if (NilaiDeposit < PlayRoom)
            {
                // Mati is skipped while a KartuFlash call is still scheduled, so the idle card
                // animation is not cut off.
                if (!IsInvoking("KartuFlash"))
                {
                    Mati();
                }
            }
            else
            {
                // With enough deposit, the bet/collect button comes back after a one-second delay.
                Invoke("MulaiLagi", 1f);
            }
        }
        else if (DataGlobal.instance.PilihanTipeGame == "Original")
        {
            // Original mode clears the jackpot timer value, stops TimerWinOrNot, hides the jackpot
            // image and the four big-hand highlights, and restores the standard pay-table
            // captions.
            lbTimerJP = "0";
            lbCreditAwal = "0";
            CancelInvoke("TimerWinOrNot");
            JP.gameObject.SetActive(false);
            JP.sprite = JPSprites[1];
            BackgroundRoyalFlush.SetActive(false);
            BackgroundFiveOfKind.SetActive(false);
            BackgroundStraightFlush.SetActive(false);
            BackgroundFourOfKind.SetActive(false);
            RoyalFlush.text = "ROYAL FLUSH";
            FiveOfKind.text = "5 OF A KIND";
            StraightFlush.text = "STR FLUSH";
            FourOfKind.text = "4 OF A KIND";
            FullHouse.text = "FULLHOUSE";
            Flush.text = "F L U S H";
            Straight.text = "STRAIGHT";
            ThreeOfKind.text = "3 OF A KIND";
            TwoPairs.text = "2 PAIRS 10";
            AcePair.text = "ACE PAIR";
            // A zero deposit disables coin-plus. A zero credit disables coin-minus and ends play
            // through Mati unless the flash animation is pending; any other credit re-enables
            // betting after one second.
            if (AngkaDeposit.text == "0")
            {
                TombolCoinPlus.interactable = false;
            }
            if (AngkaCredit.text == "0")
            {
                TombolCoinMinus.interactable = false;
                if (!IsInvoking("KartuFlash"))
                {
                    Mati();
                }
            }
            else
            {
                Invoke("MulaiLagi", 1f);
            }

        }

    }
    /// <summary>
    /// Target of the delayed Invoke calls in TimerRefresh; it only turns the bet/collect button
    /// back on.
    /// </summary>
    void MulaiLagi()
    {
       
            TombolBetCollect.interactable = true;
    }
    /// <summary>
    /// Records a finished round. It stops the take-coin timer and disables the bet/collect button
    /// while the request is in flight, computes the coin figures, and starts the matching upload
    /// coroutine.
    /// </summary>
    void lanjutMasukHistori()
    {
        CancelInvoke("TimerTakeCoinWin");
        ImageTombolBet.sprite = ImageTombolBetSprites[0];
        TombolBetCollect.interactable = false;
        DataGlobal.instance.StopSound();
        loadingHujanUang.SetActive(false);
        bKlik = "1";
        bMouse = "7";
        // NilaiBet runs first, and bet01 to bet04 are read only after it.
        NilaiBet();
        Kali = Int32.Parse(lbKali);
        // Total bet is the four bets added together and multiplied by Kali. For example, bets 10,
        // 10, 0 and 0 with Kali 2 give 40. The messages below show the plain sum without Kali.
        int totalBet = (bet01 + bet02 + bet03 + bet04) * Kali;



        // The last space-separated token of eData becomes tutup when there are three or four
        // tokens; any other count leaves it at 0. For example, "x y 5" gives 5.
        ptgKartu = eData.Split(' ');

        int tutup = 0; 
        if ((ptgKartu.Length == 3))
        {
            tutup = Int32.Parse(ptgKartu[2]);
        }
        else if ((ptgKartu.Length == 4))
        {
            tutup = Int32.Parse(ptgKartu[3]);
        }

        
        if(DataGlobal.instance.PilihanTipeGame == "Allnew")
        {
            // Allnew winnings are the current deposit minus the deposit at the start of the round.
            // For example, 500 to 650 gives 150, and a loss gives a negative value.
            int awal = Int32.Parse(lbDepositAwal);
            int akhir = Int32.Parse(AngkaDeposit.text);
            int menang = akhir - awal;

            // Big-hand codes are checked before jackpot codes, so a round with both is sent once,
            // under its hand code.
            if ((eStatus == "RFM") || (eStatus == "RF4K") || (eStatus == "RF") || (eStatus == "5K4K") || (eStatus == "5K") || (eStatus == "STRM") || (eStatus == "STR4K") || (eStatus == "STR") || (eStatus == "4KM") || (eStatus == "4K4K") || (eStatus == "4K"))
            {
                
                keterangan = "";

                if (eStatus == "RFM")
                {
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET ROYAL FLUSH MURNI " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                else if (eStatus == "RF4K")
                {
                    // The "4K" variants are renamed to their M codes before sending (RF4K to RFM,
                    // 5K4K to 5KM, STR4K to STRM, 4K4K to 4KM). Only the message text keeps them
                    // apart, with the word MINYAK.
                    eStatus = "RFM";
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET ROYAL FLUSH MINYAK " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                else if (eStatus == "RF")
                {
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET ROYAL FLUSH " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                else if (eStatus == "5K")
                {
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET 5 OF A KIND " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                else if (eStatus == "5K4K")
                {
                    eStatus = "5KM";
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET 5 OF A KIND MINYAK " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                else if (eStatus == "STRM")
                {
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET STRAIGHT FLUSH MURNI " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                else if (eStatus == "STR4K")
                {
                    eStatus = "STRM";
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET STRAIGHT FLUSH MINYAK " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                else if (eStatus == "STR")
                {
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET STRAIGHT FLUSH " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                else if (eStatus == "4KM")
                {
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET 4 OF A KIND MURNI " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                else if (eStatus == "4K4K")
                {
                    eStatus = "4KM";
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET 4 OF A KIND MINYAK " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                else if (eStatus == "4K")
                {
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET 4 OF A KIND " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }

                // Spaces in the username are replaced with '+' for the namanya field.
                string namanya = Username.text.Replace(" ", "+");
                // The status is the trimmed code plus lbKecil, and the data is the seven
                // two-character card codes joined together. The coroutine receives these values
                // before ResetHistori runs, so resetting the codes does not change what is sent.
                StartCoroutine(KirimDataWin(keterangan, eStatus.Trim() + lbKecil.Trim(), bSatu.Trim() + bDua.Trim() + bTiga.Trim() + bEmpat.Trim() + bLima.Trim() + bEnam.Trim() + bTujuh.Trim(), tutup, awal, menang, akhir, totalBet, namanya));
                // Resetting the codes here means a later round without a win takes the plain
                // KirimData path.
                ResetHistori();
            }
            else if ((eStatusJP == "JP4K") || (eStatusJP == "JPSTR") || (eStatusJP == "JP5K") || (eStatusJP == "JPRF"))
            {
                keterangan = "";
                if (eStatusJP == "JPRF")
                {
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET JACKPOT ROYAL FLUSH " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                else if (eStatusJP == "JP5K")
                {
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET JACKPOT 5 OF A KIND " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                else if (eStatusJP == "JPSTR")
                {
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET JACKPOT STRAIGHT FLUSH " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                else if (eStatusJP == "JP4K")
                {
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET JACKPOT 4 OF A KIND " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                string namanya = Username.text.Replace(" ", "+");
                StartCoroutine(KirimDataWin(keterangan, eStatusJP.Trim() + lbKecil.Trim(), bSatu.Trim() + bDua.Trim() + bTiga.Trim() + bEmpat.Trim() + bLima.Trim() + bEnam.Trim() + bTujuh.Trim(), tutup, awal, menang, akhir, totalBet, namanya));
                ResetHistori();
            }
            else
            {
                // Any other result sends only the coin change and the total bet.
                StartCoroutine(KirimData(menang, totalBet));
            }

        }
        else if (DataGlobal.instance.PilihanTipeGame == "Original")
        {
            // Original mode counts credit in units of Kali and adds the deposit. For example,
            // credit 5 with Kali 10 and deposit 100 gives 150, and the win is end minus start on
            // that scale.
            int awalCredit = Int32.Parse(lbCreditAwal);
            int awalDeposit = Int32.Parse(lbDepositAwal);
            int akhirCredit = Int32.Parse(AngkaCredit.text);
            int akhirDeposit = Int32.Parse(AngkaDeposit.text);
            int awal = awalCredit * Kali + awalDeposit;
            int akhir = akhirCredit * Kali + akhirDeposit;
            int menang = akhir - awal;

            // The same code table and renaming as the Allnew branch, applied to the
            // credit-plus-deposit totals.
            if ((eStatus == "RFM") || (eStatus == "RF4K") || (eStatus == "RF") || (eStatus == "5K4K") || (eStatus == "5K") || (eStatus == "STRM") || (eStatus == "STR4K") || (eStatus == "STR") || (eStatus == "4KM") || (eStatus == "4K4K") || (eStatus == "4K"))
            {
                
                keterangan = "";
                
                if (eStatus == "RFM")
                {
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET ROYAL FLUSH MURNI " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                else if (eStatus == "RF4K")
                {
                    eStatus = "RFM";
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET ROYAL FLUSH MINYAK " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                else if (eStatus == "RF")
                {
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET ROYAL FLUSH " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                else if (eStatus == "5K")
                {
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET 5 OF A KIND " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                else if (eStatus == "5K4K")
                {
                    eStatus = "5KM";
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET 5 OF A KIND MINYAK " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                else if (eStatus == "STRM")
                {
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET STRAIGHT FLUSH MURNI " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                else if (eStatus == "STR4K")
                {
                    eStatus = "STRM";
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET STRAIGHT FLUSH MINYAK " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                else if (eStatus == "STR")
                {
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET STRAIGHT FLUSH " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                else if (eStatus == "4KM")
                {
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET 4 OF A KIND MURNI " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                else if (eStatus == "4K4K")
                {
                    eStatus = "4KM";
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET 4 OF A KIND MINYAK " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                else if (eStatus == "4K")
                {
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET 4 OF A KIND " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }

                string namanya = Username.text.Replace(" ", "+");
                StartCoroutine(KirimDataWin(keterangan, eStatus.Trim() + lbKecil.Trim(), bSatu.Trim() + bDua.Trim() + bTiga.Trim() + bEmpat.Trim() + bLima.Trim() + bEnam.Trim() + bTujuh.Trim(), tutup, awal, menang, akhir, totalBet, namanya));
                ResetHistori();
            }
            else if ((eStatusJP == "JP4K") || (eStatusJP == "JPSTR") || (eStatusJP == "JP5K") || (eStatusJP == "JPRF"))
            {
                keterangan = "";
                if (eStatusJP == "JPRF")
                {
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET JACKPOT ROYAL FLUSH " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                else if (eStatusJP == "JP5K")
                {
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET JACKPOT 5 OF A KIND " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                else if (eStatusJP == "JPSTR")
                {
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET JACKPOT STRAIGHT FLUSH " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                else if (eStatusJP == "JP4K")
                {
                    keterangan = Username.text + " # TABLE " + Meja.text + " GET JACKPOT 4 OF A KIND " + Convert.ToString(bet01 + bet02 + bet03 + bet04) + "c";
                }
                string namanya = Username.text.Replace(" ", "+");
                StartCoroutine(KirimDataWin(keterangan, eStatusJP.Trim() + lbKecil.Trim(), bSatu.Trim() + bDua.Trim() + bTiga.Trim() + bEmpat.Trim() + bLima.Trim() + bEnam.Trim() + bTujuh.Trim(), tutup, awal, menang, akhir, totalBet, namanya));
                ResetHistori();
            }
            else
            {
                StartCoroutine(KirimData(menang, totalBet));
            }
        }
    }


    /// <summary>
    /// Sets both codes to neutral values that match none of the listed big-hand or jackpot codes.
    /// </summary>
    void ResetHistori()
    {
        eStatus = "B";
        eStatusJP = "JP B";
    }

    /// <summary>
    /// Sends a win record with every field passed through AESEncrypt.Encrypt to
    /// DataStatic.RefreshWin. It then decrypts the reply and acts on its first '&gt;'-separated
    /// token.
    /// </summary>
    IEnumerator KirimDataWin(string keterangan,string status, string data, int tutup, int awal,int menang, int akhir,int bet,string namanya)
    {

        // Original mode reads credit and multiplier again so the credit field is sent as credit
        // times Kali; Allnew sends "0" for credit.
        if (DataGlobal.instance.PilihanTipeGame == "Original")
        {
            NilaiCredit = Int32.Parse(AngkaCredit.text);
            Kali = Int32.Parse(lbKali);
        }
        
        WWWForm form = new WWWForm();
        form.AddField("keterangan", AESEncrypt.Encrypt(keterangan));
        form.AddField("user", AESEncrypt.Encrypt(Username.text));
        // The table number is parsed and formatted again, so "07" is sent as "7"; text that is not
        // numeric throws here.
        form.AddField("meja", AESEncrypt.Encrypt(Convert.ToString(Int32.Parse(Meja.text))));
        form.AddField("ipuser", AESEncrypt.Encrypt(IPManager.GetIpv4() ));
        form.AddField("bnsroyal", AESEncrypt.Encrypt(NilaiBonusRoyalFlush.text));
        form.AddField("bns5", AESEncrypt.Encrypt(NilaiBonus5ofAKing.text));
        form.AddField("bnsstr", AESEncrypt.Encrypt(NilaiBonusStraightFlush.text));
        form.AddField("bns4", AESEncrypt.Encrypt(NilaiBonus4ofAKing.text));
        form.AddField("room", AESEncrypt.Encrypt(Room.text));
        form.AddField("deposit", AESEncrypt.Encrypt(AngkaDeposit.text));

        if (DataGlobal.instance.PilihanTipeGame == "Original")
        {
            form.AddField("credit", AESEncrypt.Encrypt(Convert.ToString(NilaiCredit * Kali)));
        }
        else if (DataGlobal.instance.PilihanTipeGame == "Allnew")
        {
            form.AddField("credit", AESEncrypt.Encrypt("0"));
        }

        form.AddField("colok", AESEncrypt.Encrypt(AngkaFull.text));
        form.AddField("kartu", AESEncrypt.Encrypt(DataGlobal.instance.PilihanTipeGame));
        form.AddField("port", AESEncrypt.Encrypt(Port));
        form.AddField("status", AESEncrypt.Encrypt(status));
        form.AddField("data", AESEncrypt.Encrypt(data));
        form.AddField("tutup", AESEncrypt.Encrypt(tutup.ToString()));
        form.AddField("coinawal", AESEncrypt.Encrypt(awal.ToString()));
        form.AddField("coinmenang", AESEncrypt.Encrypt(menang.ToString()));
        form.AddField("coinakhir", AESEncrypt.Encrypt(akhir.ToString()));
        form.AddField("bet", AESEncrypt.Encrypt(bet.ToString()));
        form.AddField("namanya", AESEncrypt.Encrypt(namanya));

        
        using UnityWebRequest www = UnityWebRequest.Post(DataStatic.RefreshWin, form);
        // The using declaration disposes the request when the coroutine ends, including the early
        // exit on failure.
        yield return www.SendWebRequest();
        // On a failed request only the connection popup is shown and the coroutine stops without
        // changing any round state.
        if (www.result != UnityWebRequest.Result.Success)
        {
            PeringatanPlay.instance.PopupText("KONEKSI GAGAL\nTIDAK BISA TERKONEKSI DENGAN SERVER\nPERIKSA KONEKSI INTERNET ANDA");
            yield break;
        }

        // Reply layout is tag, then card data, then a code for KIRIMAN replies. Reading index 1 or
        // 2 throws IndexOutOfRangeException if the reply has fewer tokens.
        string[] dataPecah = AESEncrypt.Decrypt(www.downloadHandler.text).Split('>');
     

        if (dataPecah[0] == "KARTU")
        {
            // A KARTU reply sets eScan to "0", stores the new card data and hands it to AcakKartu.
            eScan = "0";
            eData = dataPecah[1];
            
            AcakKartu();
           
        }
        else if (dataPecah[0] == "KIRIMAN")
        {
            eData = dataPecah[1];
            // Only these nine codes are kept as lbKodeJP; any other value becomes "B".
            if ((dataPecah[2] == "J4K") || (dataPecah[2] == "JSTRF") || (dataPecah[2] == "J5K") || (dataPecah[2] == "JRF") || (dataPecah[2] == "RF+4K") || (dataPecah[2] == "5K1J") || (dataPecah[2] == "5K+4K") || (dataPecah[2] == "STRF+4K") || (dataPecah[2] == "4K+4K"))
            {
                lbKodeJP = dataPecah[2];
            }
            else
            {
                lbKodeJP = "B";
            }
            lanjutBacaDariServer();
        }
        yield return null;
    }
    /// <summary>
    /// Same request and reply handling as KirimDataWin, but it posts to DataStatic.Refresh. It
    /// sends only win and bet in place of the message, status, card and coin-detail fields.
    /// </summary>
    IEnumerator KirimData(int menang,int bet)
    {
      
        if (DataGlobal.instance.PilihanTipeGame == "Original")
        {
            NilaiCredit = Int32.Parse(AngkaCredit.text);
            Kali = Int32.Parse(lbKali);
        }
        WWWForm form = new WWWForm();
        form.AddField("user", AESEncrypt.Encrypt(Username.text));
        form.AddField("meja", AESEncrypt.Encrypt(Convert.ToString(Int32.Parse(Meja.text))));
        form.AddField("ipuser", AESEncrypt.Encrypt(IPManager.GetIpv4() ));
        form.AddField("bnsroyal", AESEncrypt.Encrypt(NilaiBonusRoyalFlush.text));
        form.AddField("bns5", AESEncrypt.Encrypt(NilaiBonus5ofAKing.text));
        form.AddField("bnsstr", AESEncrypt.Encrypt(NilaiBonusStraightFlush.text));
        form.AddField("bns4", AESEncrypt.Encrypt(NilaiBonus4ofAKing.text));
        form.AddField("room", AESEncrypt.Encrypt(Room.text));
        form.AddField("deposit", AESEncrypt.Encrypt(AngkaDeposit.text));

        // Credit is sent as credit times Kali in Original mode and as "0" in Allnew mode.
        if (DataGlobal.instance.PilihanTipeGame == "Original")
        {
            form.AddField("credit", AESEncrypt.Encrypt(Convert.ToString(NilaiCredit * Kali)));
        }
        else if (DataGlobal.instance.PilihanTipeGame == "Allnew")
        {
            form.AddField("credit", AESEncrypt.Encrypt("0"));
        }

        form.AddField("colok", AESEncrypt.Encrypt(AngkaFull.text));
        form.AddField("kartu", AESEncrypt.Encrypt(DataGlobal.instance.PilihanTipeGame));
        form.AddField("port", AESEncrypt.Encrypt(Port));
        form.AddField("win", AESEncrypt.Encrypt(menang.ToString()));
        form.AddField("bet", AESEncrypt.Encrypt(bet.ToString()));

        

        using UnityWebRequest www = UnityWebRequest.Post(DataStatic.Refresh, form);
        yield return www.SendWebRequest();
        if (www.result != UnityWebRequest.Result.Success)
        {
            PeringatanPlay.instance.PopupText("KONEKSI GAGAL\nTIDAK BISA TERKONEKSI DENGAN SERVER\nPERIKSA KONEKSI INTERNET ANDA");
            yield break;
        }

        string[] dataPecah = AESEncrypt.Decrypt(www.downloadHandler.text).Split('>');
        

        if (dataPecah[0] == "KARTU")
        {
            eScan = "0";
            eData = dataPecah[1];
            
            AcakKartu();
            
        }
        else if (dataPecah[0] == "KIRIMAN")
        {
            eData = dataPecah[1];
            // Any code outside this list is stored as "B", the same as in KirimDataWin.
            if ((dataPecah[2] == "J4K") || (dataPecah[2] == "JSTRF") || (dataPecah[2] == "J5K") || (dataPecah[2] == "JRF") || (dataPecah[2] == "RF+4K") || (dataPecah[2] == "5K1J") || (dataPecah[2] == "5K+4K") || (dataPecah[2] == "STRF+4K") || (dataPecah[2] == "4K+4K"))
            {
                lbKodeJP = dataPecah[2];
            }
            else
            {
                lbKodeJP = "B";
            }
            lanjutBacaDariServer();
        }

        yield return null;
    }
    /// <summary>
    /// Cuts the first fourteen characters of eData into seven two-character card codes. For
    /// example, "AABBCCDDEEFFGG" gives bSatu "AA" through bTujuh "GG". Substring throws
    /// ArgumentOutOfRangeException if eData is shorter than fourteen characters.
    /// </summary>
    void lanjutBacaDariServer()
    {
        bSatu = eData.Substring(0, 2);
        bDua = eData.Substring(2, 2);
        bTiga = eData.Substring(4, 2);
        bEmpat = eData.Substring(6, 2);
        bLima = eData.Substring(8, 2);
        bEnam = eData.Substring(10, 2);
        bTujuh = eData.Substring(12, 2);
        // The codes saved here are the ones lanjutMasukHistori joins into the card data field of
        // the next win record.
        ptgKartu = eData.Split(' ');


        // The Colok and TutupColok values are cleared before any scan, so values from the last
        // round cannot carry over.
        Colok1 = "";
        Colok2 = "";
        Colok3 = "";
        TutupColok1 = "";
        TutupColok2 = "";
        TutupColok3 = "";
        
        // Data with exactly four space-separated tokens goes to the pair scan. Anything else
        // resets the round through TimerRefresh after a quarter second.
        if(ptgKartu.Length == 4)
        {
            scanKembarlanjutBacaDariServer();
        }
        else
        {
            Invoke("TimerRefresh", 0.25f);
        }
    }
}
