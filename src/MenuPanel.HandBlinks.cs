/*
 * Drives the blinking win displays of a card hand and works out, from a space-separated result
 * string in eData, which winning hand was dealt. The scan runs scanRoyalFlush3, then
 * scanFullHouse3, then scanFlush3; each takes the hand code from the middle token and, when eScan
 * is "1", sets bType and eStatus, snapshots the credit and deposit text, and calls kecil. The
 * Timer methods are run repeatedly: each parses a string counter, stores that value plus one, and
 * switches between two visual states on counts 0 and 1, resetting the counter to "0" on the
 * second. Behaviour splits on DataGlobal.instance.PilihanTipeGame: "Allnew" swaps
 * BackgroundHasilPlay sprites and writes HasilPerhitungan, while "Original" toggles a label's text
 * or a background object.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;
using UnityEngine.Networking;

public partial class MenuPanel : MonoBehaviour{
	/// <summary>
	/// Starts the five-of-a-kind jackpot display. It hides the jackpot canvas and object and plays
	/// the win sound. It then repeats TimerLimaofAkindJP every 0.25 s with no first delay, so the
	/// display changes state twice a second. TimerNilai runs once after 0.02 s.
	/// </summary>
	private void MasukLimaofAkindJP(){
		masukKartu ();
		lbType = "9";
		// The phase counter is reset before InvokeRepeating so the first tick sees 0 and shows the
		// first sprite; the timer only reacts to counts 0 and 1.
		lbTimer = "0";
		CanvasJackpot.SetActive (false);
		JP5ofAKing.SetActive (false);
		DataGlobal.instance.SoundWin5k ();
		InvokeRepeating("TimerLimaofAkindJP", 0f, 0.25f);
		loadingHujanUang.SetActive (true);
		HasilWin.gameObject.SetActive (true);
		Invoke("TimerNilai", 0.02f);
	}
	/// <summary>
	/// Same sequence as MasukLimaofAkindJP for the royal flush jackpot, driving TimerRoyalFlushJP
	/// with the royal-flush win sound.
	/// </summary>
	private void MasukRoyalFlushJP(){
		masukKartu ();
		lbType = "10";
		lbTimer = "0";
		CanvasJackpot.SetActive (false);
		JPRoyalFlush.SetActive (false);
		DataGlobal.instance.SoundWinRf ();
		InvokeRepeating("TimerRoyalFlushJP", 0f, 0.25f);
		loadingHujanUang.SetActive (true);
		HasilWin.gameObject.SetActive (true);
		Invoke("TimerNilai", 0.02f);
	}

	/// <summary>
	/// Alternates the bet button sprite on each call: count 0 shows sprite 1, and count 1 shows
	/// sprite 0 and resets the counter, so two calls make one cycle. int.Parse throws if
	/// lbTimerTakeCoinWin is not an integer string.
	/// </summary>
	private void TimerTakeCoinWin(){
		TakeCoinWin = int.Parse(lbTimerTakeCoinWin);
		lbTimerTakeCoinWin = Convert.ToString(TakeCoinWin + 1);
		if (TakeCoinWin == 0) {
			ImageTombolBet.sprite = ImageTombolBetSprites[1];
		}
		else if (TakeCoinWin == 1) {
			ImageTombolBet.sprite = ImageTombolBetSprites[0];
			lbTimerTakeCoinWin = "0";
		}
	}

	/// <summary>
	/// Blink used whatever the game type; it shares lbTimer/gantian6 with the JP timers. Count 0
	/// shows sprite 28 and clears the text. Count 1 shows sprite 29, writes the royal flush label
	/// plus its value unless NilaiBonus is active, and resets to "0". Example: "0" gives sprite 28
	/// and counter "1"; the next call gives sprite 29 and counter "0".
	/// </summary>
	private void TimerRoyalFlushM(){
		gantian6 = int.Parse(lbTimer);
		lbTimer = Convert.ToString(gantian6 + 1);
		if (gantian6 == 0) {
			BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[28];
			HasilPerhitungan.text = "";
		}
		else if (gantian6 == 1) {
			BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[29];
			// While the bonus value is showing, the result text stays blank from the previous
			// phase.
			if (NilaiBonus.IsActive () == false) {
				HasilPerhitungan.text = HasilRoyalFlush+NilaiRoyalFlush.text;
			}
			lbTimer = "0";
		}
	}

	/// <summary>
	/// Same two-phase pattern with sprites 16/17 and the five-of-a-kind text.
	/// </summary>
	private void TimerLimaofAkindM(){
		gantian6 = int.Parse(lbTimer);
		lbTimer = Convert.ToString(gantian6 + 1);
		if (gantian6 == 0) {
			BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[16];
			HasilPerhitungan.text = "";
		}
		else if (gantian6 == 1) {
			BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[17];
			if(NilaiBonus.IsActive() == false){
				HasilPerhitungan.text = HasilAKingOf5+NilaiAKingOf5.text;
			}
			lbTimer = "0";
		}
	}

	/// <summary>
	/// Sprites 36/37 are the highest indices used here, so BackgroundHasilPlaySprites needs at
	/// least 38 entries.
	/// </summary>
	private void TimerSTRFlushM(){
		gantian6 = int.Parse(lbTimer);
		lbTimer = Convert.ToString(gantian6 + 1);
		if (gantian6 == 0) {
			BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[36];
			HasilPerhitungan.text = "";
		}
		else if (gantian6 == 1) {
			BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[37];
			if(NilaiBonus.IsActive() == false){
				HasilPerhitungan.text = HasilStraightFlush+NilaiStraightFlush.text;
			}
			lbTimer = "0";
		}
	}

	/// <summary>
	/// Sprites 10/11 with the four-of-a-kind text.
	/// </summary>
	private void TimerEmpatofAkindM(){
		gantian6 = int.Parse(lbTimer);
		lbTimer = Convert.ToString(gantian6 + 1);
		if (gantian6 == 0) {
			BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[10];
			HasilPerhitungan.text = "";
		}
		else if (gantian6 == 1) {
			BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[11];
			if(NilaiBonus.IsActive() == false){
				HasilPerhitungan.text = HasilAKingOf4+NilaiAKingOf4.text;
			}
			lbTimer = "0";
		}
	}

	/// <summary>
	/// Jackpot blink. Under "Allnew" it alternates sprites 26/27 and writes the text with no
	/// NilaiBonus check. Under "Original" it shows BackgroundRoyalFlush on count 0 and hides it on
	/// count 1. With any other game type the counter keeps rising but nothing visible changes and
	/// no branch resets it.
	/// </summary>
	private void TimerRoyalFlushJP(){
		gantian6 = int.Parse(lbTimer);
		lbTimer = Convert.ToString(gantian6 + 1);
		if (DataGlobal.instance.PilihanTipeGame == "Allnew") {
			if (gantian6 == 0) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[26];
				HasilPerhitungan.text = "";
			}else if (gantian6 == 1) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[27];
				HasilPerhitungan.text = HasilRoyalFlush+NilaiRoyalFlush.text;
				lbTimer = "0";
			}
		}
		else if (DataGlobal.instance.PilihanTipeGame == "Original") {
			if (gantian6 == 0) {
				BackgroundRoyalFlush.SetActive (true);
			}else if (gantian6 == 1) {
				BackgroundRoyalFlush.SetActive (false);
				lbTimer = "0";
			}
		}
	}

	/// <summary>
	/// Five-of-a-kind jackpot: sprites 14/15 under "Allnew", or BackgroundFiveOfKind toggled under
	/// "Original".
	/// </summary>
	private void TimerLimaofAkindJP(){
		gantian6 = int.Parse(lbTimer);
		lbTimer = Convert.ToString(gantian6 + 1);
		if (DataGlobal.instance.PilihanTipeGame == "Allnew") {
			if (gantian6 == 0) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[14];
				HasilPerhitungan.text = "";
			}else if (gantian6 == 1) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[15];
				HasilPerhitungan.text = HasilAKingOf5+NilaiAKingOf5.text;
				lbTimer = "0";
			}
		}
		else if (DataGlobal.instance.PilihanTipeGame == "Original") {
			if (gantian6 == 0) {
				BackgroundFiveOfKind.SetActive (true);
			}else if (gantian6 == 1) {
				BackgroundFiveOfKind.SetActive (false);
				lbTimer = "0";
			}
		}
	}

	/// <summary>
	/// Straight flush jackpot: sprites 34/35, or BackgroundStraightFlush toggled.
	/// </summary>
	private void TimerSTRFlushJP(){
		gantian6 = int.Parse(lbTimer);
		lbTimer = Convert.ToString(gantian6 + 1);
		if (DataGlobal.instance.PilihanTipeGame == "Allnew") {
			if (gantian6 == 0) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[34];
				HasilPerhitungan.text = "";
			}else if (gantian6 == 1) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[35];
				HasilPerhitungan.text = HasilStraightFlush+NilaiStraightFlush.text;
				lbTimer = "0";
			}
		}
		else if (DataGlobal.instance.PilihanTipeGame == "Original") {
			if (gantian6 == 0) {
				BackgroundStraightFlush.SetActive (true);
			}else if (gantian6 == 1) {
				BackgroundStraightFlush.SetActive (false);
				lbTimer = "0";
			}
		}
	}

	/// <summary>
	/// Four-of-a-kind jackpot: sprites 8/9, or BackgroundFourOfKind toggled.
	/// </summary>
	private void TimerEmpatofAkindJP(){
		gantian6 = int.Parse(lbTimer);
		lbTimer = Convert.ToString(gantian6 + 1);
		if (DataGlobal.instance.PilihanTipeGame == "Allnew") {
			if (gantian6 == 0) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[8];
				HasilPerhitungan.text = "";
			}else if (gantian6 == 1) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[9];
				HasilPerhitungan.text = HasilAKingOf4+NilaiAKingOf4.text;
				lbTimer = "0";
			}
		}
		else if (DataGlobal.instance.PilihanTipeGame == "Original") {
			if (gantian6 == 0) {
				BackgroundFourOfKind.SetActive (true);
			}else if (gantian6 == 1) {
				BackgroundFourOfKind.SetActive (false);
				lbTimer = "0";
			}
		}
	}

	/// <summary>
	/// Normal-win blink; it shares bTimer/gantian5 with every method below it. "Allnew" alternates
	/// sprites 24/25 and writes the text only when NilaiBonus is inactive. "Original" writes the
	/// hand name into the RoyalFlush label on count 0 and clears it on count 1, so the label
	/// flashes.
	/// </summary>
	private void TimerRoyalFlush(){
		gantian5 = int.Parse(bTimer);
		bTimer = Convert.ToString(gantian5 + 1);
		if (DataGlobal.instance.PilihanTipeGame == "Allnew") {
			if (gantian5 == 0) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[24];
				HasilPerhitungan.text = "";
			}else if (gantian5 == 1) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[25];
				if(NilaiBonus.IsActive() == false){
					HasilPerhitungan.text = HasilRoyalFlush+NilaiRoyalFlush.text;
				}
				bTimer = "0";
			}
		}
		else if (DataGlobal.instance.PilihanTipeGame == "Original") {
			if (gantian5 == 0) {
				RoyalFlush.text = "ROYAL FLUSH";
			}else if (gantian5 == 1) {
				RoyalFlush.text = "";
				bTimer = "0";
			}
		}
	}

	/// <summary>
	/// Sprites 12/13 or the FiveOfKind label; the text is also held back while NilaiBonus is
	/// active.
	/// </summary>
	private void TimerLimaofAkind(){
		gantian5 = int.Parse(bTimer);
		bTimer = Convert.ToString(gantian5 + 1);
		if (DataGlobal.instance.PilihanTipeGame == "Allnew") {
			if (gantian5 == 0) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[12];
				HasilPerhitungan.text = "";
			}else if (gantian5 == 1) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[13];
				if (NilaiBonus.IsActive () == false) {
					HasilPerhitungan.text = HasilAKingOf5+NilaiAKingOf5.text;
				}
				bTimer = "0";
			}
		}
		else if (DataGlobal.instance.PilihanTipeGame == "Original") {
			if (gantian5 == 0) {
				FiveOfKind.text = "5 OF A KIND";
			}else if (gantian5 == 1) {
				FiveOfKind.text = "";
				bTimer = "0";
			}
		}
	}

	/// <summary>
	/// Sprites 32/33 or the StraightFlush label, with the same NilaiBonus check.
	/// </summary>
	private void TimerSTRFlush(){
		gantian5 = int.Parse(bTimer);
		bTimer = Convert.ToString(gantian5 + 1);
		if (DataGlobal.instance.PilihanTipeGame == "Allnew") {
			if (gantian5 == 0) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[32];
				HasilPerhitungan.text = "";
			}else if (gantian5 == 1) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[33];
				if (NilaiBonus.IsActive () == false) {
					HasilPerhitungan.text = HasilStraightFlush+NilaiStraightFlush.text;
				}
				bTimer = "0";
			}
		}
		else if (DataGlobal.instance.PilihanTipeGame == "Original") {
			if (gantian5 == 0) {
				StraightFlush.text = "STR FLUSH";
			}else if (gantian5 == 1) {
				StraightFlush.text = "";
				bTimer = "0";
			}
		}
	}

	/// <summary>
	/// Sprites 6/7 or the FourOfKind label, with the NilaiBonus check.
	/// </summary>
	private void TimerEmpatofAkind(){
		gantian5 = int.Parse(bTimer);
		bTimer = Convert.ToString(gantian5 + 1);
		if (DataGlobal.instance.PilihanTipeGame == "Allnew") {
			if (gantian5 == 0) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[6];
				HasilPerhitungan.text = "";
			}else if (gantian5 == 1) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[7];
				if (NilaiBonus.IsActive () == false) {
					HasilPerhitungan.text = HasilAKingOf4+NilaiAKingOf4.text;
				}
				bTimer = "0";
			}
		}
		else if (DataGlobal.instance.PilihanTipeGame == "Original") {
			if (gantian5 == 0) {
				FourOfKind.text = "4 OF A KIND";
			}else if (gantian5 == 1) {
				FourOfKind.text = "";
				bTimer = "0";
			}
		}
	}

	/// <summary>
	/// From here down, the blinks write the result text on count 1 without checking NilaiBonus.
	/// This one uses sprites 18/19 or the FullHouse label.
	/// </summary>
	private void TimerFullHouse(){
		gantian5 = int.Parse(bTimer);
		bTimer = Convert.ToString(gantian5 + 1);
		if (DataGlobal.instance.PilihanTipeGame == "Allnew") {
			if (gantian5 == 0) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[18];
				HasilPerhitungan.text = "";
			}else if (gantian5 == 1) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[19];
				HasilPerhitungan.text = HasilFullHouse+NilaiFullHouse.text;
				bTimer = "0";
			}
		}
		else if (DataGlobal.instance.PilihanTipeGame == "Original") {
			if (gantian5 == 0) {
				FullHouse.text = "FULLHOUSE";
			}else if (gantian5 == 1) {
				FullHouse.text = "";
				bTimer = "0";
			}
		}
	}

	/// <summary>
	/// Sprites 20/21 or the Flush label.
	/// </summary>
	private void TimerFlush(){
		gantian5 = int.Parse(bTimer);
		bTimer = Convert.ToString(gantian5 + 1);
		if (DataGlobal.instance.PilihanTipeGame == "Allnew") {
			if (gantian5 == 0) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[20];
				HasilPerhitungan.text = "";
			}else if (gantian5 == 1) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[21];
				HasilPerhitungan.text = HasilFlush+NilaiFlush.text;
				bTimer = "0";
			}
		}
		else if (DataGlobal.instance.PilihanTipeGame == "Original") {
			if (gantian5 == 0) {
				Flush.text = "F L U S H";
			}else if (gantian5 == 1) {
				Flush.text = "";
				bTimer = "0";
			}
		}
	}

	/// <summary>
	/// Sprites 30/31 or the Straight label.
	/// </summary>
	private void TimerStraight(){
		gantian5 = int.Parse(bTimer);
		bTimer = Convert.ToString(gantian5 + 1);
		if (DataGlobal.instance.PilihanTipeGame == "Allnew") {
			if (gantian5 == 0) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[30];
				HasilPerhitungan.text = "";
			}else if (gantian5 == 1) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[31];
				HasilPerhitungan.text = HasilStraight+NilaiStraight.text;
				bTimer = "0";
			}
		}
		else if (DataGlobal.instance.PilihanTipeGame == "Original") {
			if (gantian5 == 0) {
				Straight.text = "STRAIGHT";
			}else if (gantian5 == 1) {
				Straight.text = "";
				bTimer = "0";
			}
		}
	}

	/// <summary>
	/// Sprites 4/5 or the ThreeOfKind label.
	/// </summary>
	private void TimerTigaofAkind(){
		gantian5 = int.Parse(bTimer);
		bTimer = Convert.ToString(gantian5 + 1);
		if (DataGlobal.instance.PilihanTipeGame == "Allnew") {
			if (gantian5 == 0) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[4];
				HasilPerhitungan.text = "";
			}else if (gantian5 == 1) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[5];
				HasilPerhitungan.text = HasilAKingOf3+NilaiAKingOf3.text;
				bTimer = "0";
			}
		}
		else if (DataGlobal.instance.PilihanTipeGame == "Original") {
			if (gantian5 == 0) {
				ThreeOfKind.text = "3 OF A KIND";
			}else if (gantian5 == 1) {
				ThreeOfKind.text = "";
				bTimer = "0";
			}
		}
	}

	/// <summary>
	/// Sprites 2/3 or the TwoPairs label.
	/// </summary>
	private void TimerDuaPair(){
		gantian5 = int.Parse(bTimer);
		bTimer = Convert.ToString(gantian5 + 1);
		if (DataGlobal.instance.PilihanTipeGame == "Allnew") {
			if (gantian5 == 0) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[2];
				HasilPerhitungan.text = "";
			}else if (gantian5 == 1) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[3];
				HasilPerhitungan.text = HasilPair2+NilaiPair2.text;
				bTimer = "0";
			}
		}
		else if (DataGlobal.instance.PilihanTipeGame == "Original") {
			if (gantian5 == 0) {
				TwoPairs.text = "2 PAIRS 10";
			}else if (gantian5 == 1) {
				TwoPairs.text = "";
				bTimer = "0";
			}
		}
	}

	/// <summary>
	/// Sprites 0/1, the lowest pair of indices, or the AcePair label.
	/// </summary>
	private void TimerAcePair(){
		gantian5 = int.Parse(bTimer);
		bTimer = Convert.ToString(gantian5 + 1);
		if (DataGlobal.instance.PilihanTipeGame == "Allnew") {
			if (gantian5 == 0) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[0];
				HasilPerhitungan.text = "";
			}else if (gantian5 == 1) {
				BackgroundHasilPlay.sprite = BackgroundHasilPlaySprites[1];
				HasilPerhitungan.text = HasilAcePair+NilaiAcePair.text;
				bTimer = "0";
			}
		}
		else if (DataGlobal.instance.PilihanTipeGame == "Original") {
			if (gantian5 == 0) {
				AcePair.text = "ACE PAIR";
			}else if (gantian5 == 1) {
				AcePair.text = "";
				bTimer = "0";
			}
		}
	}

	/// <summary>
	/// First stage of the hand scan. Each recognised code acts only when eScan is "1"; a recognised
	/// code with any other eScan does nothing and does not fall through. Unrecognised codes,
	/// including a null result, go on to scanFullHouse3, which splits eData again.
	/// </summary>
	private void scanRoyalFlush3(){
		// The hand code is the middle token: index 1 with 3 tokens, index 2 with 4 tokens.
		// Example: "x 4K y" gives "4K". Any other token count leaves eResult null, which matches
		// nothing here.
		ptgKartu = eData.Split(' ');
		string eResult=null;
		if (ptgKartu.Length == 3) {
			eResult = ptgKartu [1];
		} else if (ptgKartu.Length == 4) {
			eResult = ptgKartu [2];
		}
		// Comparisons are exact string equality, so "RF" does not match "RFNJ" and the order of
		// branches doesn't matter. Codes map to bType 10 (RFNJ, RF4K, RF), 9 (5K4K, 5K), 8
		// (STRFNJ, STRF4K, STRF) or 7 (4KNJ, 4K4K, 4K). eStatus keeps the variant; for example,
		// RFNJ becomes "RFM".
		if (eResult == "RFNJ") {
			if (eScan == "1") {
				masukKartu ();
				bType = "10";
				eStatus = "RFM";
				// Credit is snapshotted only in the "Original" game type, while the deposit
				// snapshot below is taken for both types; both are captured before kecil is
				// called.
				if(DataGlobal.instance.PilihanTipeGame == "Original"){
					lbCreditAwal = AngkaCredit.text;
				}
				lbDepositAwal = AngkaDeposit.text;
				kecil();
			}
		}else if (eResult == "RF4K") {
			if (eScan == "1") {
				masukKartu ();
				bType = "10";
				eStatus = "RF4K";
				if(DataGlobal.instance.PilihanTipeGame == "Original"){
					lbCreditAwal = AngkaCredit.text;
				}
				lbDepositAwal = AngkaDeposit.text;
				kecil();
			}
		} else if (eResult == "RF") {
			if (eScan == "1") {
				masukKartu ();
				bType = "10";
				eStatus = "RF";
				if(DataGlobal.instance.PilihanTipeGame == "Original"){
					lbCreditAwal = AngkaCredit.text;
				}
				lbDepositAwal = AngkaDeposit.text;
				kecil();
			}
		} else if (eResult == "5K4K") {
			if (eScan == "1") {
				masukKartu ();
				bType = "9";
				eStatus = "5K4K";
				if(DataGlobal.instance.PilihanTipeGame == "Original"){
					lbCreditAwal = AngkaCredit.text;
				}
				lbDepositAwal = AngkaDeposit.text;
				kecil();
			}
		}else if (eResult == "5K") {
			if (eScan == "1") {
				masukKartu ();
				bType = "9";
				eStatus = "5K";
				if(DataGlobal.instance.PilihanTipeGame == "Original"){
					lbCreditAwal = AngkaCredit.text;
				}
				lbDepositAwal = AngkaDeposit.text;
				kecil();
			}
		}else if (eResult == "STRFNJ") {
			if (eScan == "1") {
				masukKartu ();
				bType = "8";
				eStatus = "STRM";
				if(DataGlobal.instance.PilihanTipeGame == "Original"){
					lbCreditAwal = AngkaCredit.text;
				}
				lbDepositAwal = AngkaDeposit.text;
				kecil();
			}
		}else if (eResult == "STRF4K") {
			if (eScan == "1") {
				masukKartu ();
				bType = "8";
				eStatus = "STR4K";
				if(DataGlobal.instance.PilihanTipeGame == "Original"){
					lbCreditAwal = AngkaCredit.text;
				}
				lbDepositAwal = AngkaDeposit.text;
				kecil();
			}
		}else if (eResult == "STRF") {
			if (eScan == "1") {
				masukKartu ();
				bType = "8";
				eStatus = "STR";
				if(DataGlobal.instance.PilihanTipeGame == "Original"){
					lbCreditAwal = AngkaCredit.text;
				}
				lbDepositAwal = AngkaDeposit.text;
				kecil();
			}
		}else if (eResult == "4KNJ") {
			if (eScan == "1") {
				masukKartu ();
				bType = "7";
				eStatus = "4KM";
				if(DataGlobal.instance.PilihanTipeGame == "Original"){
					lbCreditAwal = AngkaCredit.text;
				}
				lbDepositAwal = AngkaDeposit.text;
				kecil();
			}
		}else if (eResult == "4K4K") {
			if (eScan == "1") {
				masukKartu ();
				bType = "7";
				eStatus = "4K4K";
				if(DataGlobal.instance.PilihanTipeGame == "Original"){
					lbCreditAwal = AngkaCredit.text;
				}
				lbDepositAwal = AngkaDeposit.text;
				kecil();
			}
		}else if (eResult == "4K") {
			if (eScan == "1") {
				masukKartu ();
				bType = "7";
				eStatus = "4K";
				if(DataGlobal.instance.PilihanTipeGame == "Original"){
					lbCreditAwal = AngkaCredit.text;
				}
				lbDepositAwal = AngkaDeposit.text;
				kecil();
			}
		}else {
			scanFullHouse3 ();
		}
	}

	/// <summary>
	/// Second stage: a full house, or, when eScan is not "1", a decision to continue, take a
	/// pending "YA", or refresh later.
	/// </summary>
	private void scanFullHouse3(){
		ptgKartu = eData.Split(' ');
		string eResult=null;
		if (ptgKartu.Length == 3) {
			eResult = ptgKartu [1];
		} else if (ptgKartu.Length == 4) {
			eResult = ptgKartu [2];
		}
		if (eResult == "FH") {
			
			if (eScan == "1") {
				masukKartu ();
				bType = "6";
				// The lower-tier scans also set lbTimer, always to one less than bType (full
				// house: bType 6, lbTimer "5").
				lbTimer = "5";
				eStatus = "FullHouse";
				if (DataGlobal.instance.PilihanTipeGame == "Original") {
					lbCreditAwal = AngkaCredit.text;
				}
				lbDepositAwal = AngkaDeposit.text;
				kecil();
			}else{
				string colokSekarang = AngkaFull.text;
				// "10" is compared as "0", so a Colok value of "0" matches an AngkaFull showing
				// 10.
				if (colokSekarang == "10") {
					colokSekarang = "0";
				}
				// Only Colok1 and Colok2 are checked when both Colok3 and TutupColok3 are empty;
				// otherwise Colok3 is checked too.
				if (Colok3 == "" && TutupColok3 == "") {
					if (colokSekarang == Colok1 || colokSekarang == Colok2) {
						StartCoroutine (step ());
					} else {
						// With no match, a pending "YA" is used once: eScan becomes "1", the flag
						// flips to "TDK", masukKartu runs and timer is zeroed. Without "YA",
						// TimerRefresh runs after 0.25 s.
						if (lbGantiColok == "YA") {
							eScan = "1";
							lbGantiColok = "TDK";
							masukKartu ();
							timer = 0;
						} else {
							Invoke ("TimerRefresh", 0.25f);
						}
					}
				} else {
					if (colokSekarang == Colok1 || colokSekarang == Colok2 || colokSekarang == Colok3) {
						StartCoroutine (step ());
					} else {
						if (lbGantiColok == "YA") {
							eScan = "1";
							lbGantiColok = "TDK";
							masukKartu ();
							timer = 0;
						} else {
							Invoke ("TimerRefresh", 0.25f);
						}
					}
				}
			}
		}else {
			// Not a full house. With eScan "1" the scan continues to scanFlush3; otherwise it
			// takes the same YA/TimerRefresh handling as above.
			if (eScan == "1") {
				scanFlush3 ();
			} else {
				if (lbGantiColok == "YA") {
					eScan = "1";
					lbGantiColok = "TDK";
					masukKartu ();
					timer = 0;
				}else{
					Invoke ("TimerRefresh", 0.25f);
				}
			}
		}
	}

	/// <summary>
	/// Last stage: the five lowest winning codes, or, with no match, darkening the hand.
	/// </summary>
	private void scanFlush3(){
		ptgKartu = eData.Split(' ');
		string eResult=null;
		if (ptgKartu.Length == 3) {
			eResult = ptgKartu [1];
		} else if (ptgKartu.Length == 4) {
			eResult = ptgKartu [2];
		}
		// F, S, 3K, 2P and 1P map to bType 5 down to 1, with lbTimer 4 down to 0, always bType
		// minus one.
		if (eResult == "F") {
			if (eScan == "1") {
				masukKartu ();
				bType = "5";
				lbTimer = "4";
				eStatus = "Flush";
				if (DataGlobal.instance.PilihanTipeGame == "Original") {
					lbCreditAwal = AngkaCredit.text;
				}
				lbDepositAwal = AngkaDeposit.text;
				kecil();
			}
		}else if (eResult == "S") {
			if (eScan == "1") {
				masukKartu ();
				bType = "4";
				lbTimer = "3";
				eStatus = "Straight";
				if (DataGlobal.instance.PilihanTipeGame == "Original") {
					lbCreditAwal = AngkaCredit.text;
				}
				lbDepositAwal = AngkaDeposit.text;
				kecil();
			}
		}else if (eResult == "3K") {
			if (eScan == "1") {
				masukKartu ();
				bType = "3";
				lbTimer = "2";
				eStatus = "3ofAkind";
				if (DataGlobal.instance.PilihanTipeGame == "Original") {
					lbCreditAwal = AngkaCredit.text;
				}
				lbDepositAwal = AngkaDeposit.text;
				kecil();
			}
		}else if (eResult == "2P") {
			if (eScan == "1") {
				masukKartu ();
				bType = "2";
				lbTimer = "1";
				eStatus = "2Pair";
				if (DataGlobal.instance.PilihanTipeGame == "Original") {
					lbCreditAwal = AngkaCredit.text;
				}
				lbDepositAwal = AngkaDeposit.text;
				kecil();
			}
		}else if (eResult == "1P") {
			if (eScan == "1") {
				masukKartu ();
				bType = "1";
				lbTimer = "0";
				eStatus = "AcePair";
				if (DataGlobal.instance.PilihanTipeGame == "Original") {
					lbCreditAwal = AngkaCredit.text;
				}
				lbDepositAwal = AngkaDeposit.text;
				kecil();
			}
		}else {
			// A non-winning code with any eScan other than "1" does nothing here; the path from
			// scanFullHouse3 reaches this method only with eScan already "1".
			if (eScan == "1") {
				// The seven cards of the current position are darkened, Kartu[posisiBerapa*7+1]
				// through [posisiBerapa*7+7]. Example: posisiBerapa 2 covers indices 15–21, so
				// Kartu needs at least posisiBerapa*7+8 entries.
				Kartu [posisiBerapa * 7 + 1].color = warnaGelapMati;
				Kartu [posisiBerapa * 7 + 2].color = warnaGelapMati;
				Kartu [posisiBerapa * 7 + 3].color = warnaGelapMati;
				Kartu [posisiBerapa * 7 + 4].color = warnaGelapMati;
				Kartu [posisiBerapa * 7 + 5].color = warnaGelapMati;
				Kartu [posisiBerapa * 7 + 6].color = warnaGelapMati;
				Kartu [posisiBerapa * 7 + 7].color = warnaGelapMati;
				DataGlobal.instance.SoundKartuMati ();
				// The 1 s delay lets the darkened cards and the sound show before KartuMati
				// continues.
				Invoke ("KartuMati", 1.0f);
			}
		}
	}

	/// <summary>
	/// Losing-hand follow-up: takes the same credit and deposit snapshots the winning branches
	/// take, with credit again only under "Original", then passes control to lanjutMasukHistori.
	/// </summary>
	private void KartuMati(){
		if (DataGlobal.instance.PilihanTipeGame == "Original") {
			lbCreditAwal = AngkaCredit.text;
		}
		lbDepositAwal = AngkaDeposit.text;
		lanjutMasukHistori ();
	}
}
