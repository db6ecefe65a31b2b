/*
 * Handles the menu panel's server round-trips and the first stage of a card deal. Each request
 * runs as a Unity coroutine, sends AES-encrypted form fields and either compares the raw reply
 * text or decrypts it first. Deposit replies change the AngkaCredit and AngkaDeposit counters,
 * post the new deposit back through Pembukuan, and set the CekKirimanDeposit flag once a check may
 * run again. step and step2 fetch an encrypted card string into eData, cut it into seven
 * two-character codes in bSatu to bTujuh, and hand off to scanKembarAcakKartu or to the next
 * stage. The shuffle path fills the shared Colok and TutupColok slots that later stages read.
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
     /// Parses bType as an integer. Each value from 1 to 6 shows the result background and starts
     /// its own timer method, which runs at once and then every 0.25 seconds until it is cancelled
     /// by name. Any other number starts nothing. A non-numeric bType throws before lbKodeJP is
     /// set.
     /// </summary>
     void HarianJP()
     {
          int rank = int.Parse(bType);
          if (rank == 6)
          {
               BackgroundHasilPlay.gameObject.SetActive(true);
               InvokeRepeating("TimerFullHouse", 0f, 0.25f);
          }
          else if (rank == 5)
          {
               BackgroundHasilPlay.gameObject.SetActive(true);
               InvokeRepeating("TimerFlush", 0f, 0.25f);
          }
          else if (rank == 4)
          {
               BackgroundHasilPlay.gameObject.SetActive(true);
               InvokeRepeating("TimerStraight", 0f, 0.25f);
          }
          else if (rank == 3)
          {
               BackgroundHasilPlay.gameObject.SetActive(true);
               InvokeRepeating("TimerTigaofAkind", 0f, 0.25f);
          }
          else if (rank == 2)
          {
               BackgroundHasilPlay.gameObject.SetActive(true);
               InvokeRepeating("TimerDuaPair", 0f, 0.25f);
          }
          else if (rank == 1)
          {
               BackgroundHasilPlay.gameObject.SetActive(true);
               InvokeRepeating("TimerAcePair", 0f, 0.25f);
          }
          // This is set on every path that gets past the parse, including ranks outside 1 to 6.
          lbKodeJP = "B";
     }

     /// <summary>
     /// Shows the loading indicator and downloads the first announcement. The reply is decrypted
     /// before it goes into the text box. It waits one frame after setting the text, then hides the
     /// loading indicator, left-aligns the text and opens the announcement canvas.
     /// </summary>
     public IEnumerator ShowPesanPertama()
     {
          loading.SetActive(true);
          using UnityWebRequest www = UnityWebRequest.Get(DataStatic.PengumumanPertama);
          yield return www.SendWebRequest();
          string pesan = AESEncrypt.Decrypt(www.downloadHandler.text);
          PesanPertamaText.text = pesan;
          yield return null;
          loading.SetActive(false);
          PesanPertamaText.alignment = TextAlignmentOptions.Left;
          PesanPertamaCanvas.SetActive(true);
     }

     /// <summary>
     /// Posts the encrypted user name, local IPv4 address and port. The reply is compared as plain
     /// text without decryption. "0" quits the application, "TUTUP" plays the closing sound, and
     /// any other reply does nothing.
     /// </summary>
     private IEnumerator CekPortCoroutine()
     {
          WWWForm form = new WWWForm();
          form.AddField("user", AESEncrypt.Encrypt(Username.text));
          form.AddField("ip", AESEncrypt.Encrypt(IPManager.GetIpv4()));
          form.AddField("port", AESEncrypt.Encrypt(Port));

          using UnityWebRequest www = UnityWebRequest.Post(DataStatic.CekPort, form);
          yield return www.SendWebRequest();
          if (www.downloadHandler.text == "0")
          {
               Exit();
          }
          else if (www.downloadHandler.text == "TUTUP")
          {
               DataGlobal.instance.SoundTutup();
          }
          yield return null;
     }

     public void StartCekPesan()
     {
          // The IsInvoking guard makes repeated calls harmless. Without it, each call would add
          // another three-second schedule and multiply the requests.
          if (!IsInvoking("CekPesan"))
          {
               // The first check runs after one second.
               InvokeRepeating("CekPesan", 1f, 3f); // Memanggil fungsi CekPesan setiap 3 detik
          }
     }

     public void StopCekPesan()
     {
          // This cancels only the schedule registered under this method name. Other repeating
          // timers on this component keep running.
          CancelInvoke("CekPesan");
     }

     /// <summary>
     /// InvokeRepeating can only call a method, so this wrapper starts one coroutine per tick. Each
     /// tick sends a new request, even if the one before it has not answered.
     /// </summary>
     private void CekPesan()
     {
          StartCoroutine(CekPesanCoroutine());
     }

     /// <summary>
     /// A plain-text reply of "1" stops the polling and opens the chat canvas. After that,
     /// StartCekPesan has to be called to resume the checks. Any other reply leaves the
     /// three-second polling running.
     /// </summary>
     private IEnumerator CekPesanCoroutine()
     {
          WWWForm form = new WWWForm();
          form.AddField("user", AESEncrypt.Encrypt(Username.text));

          using UnityWebRequest www = UnityWebRequest.Post(DataStatic.CekPesan, form);
          yield return www.SendWebRequest();
          if (www.downloadHandler.text == "1")
          {
               CancelInvoke("CekPesan");
               ChatCanvas.SetActive(true);
          }
          yield return null;
     }

     /// <summary>
     /// Asks the server whether a deposit transfer is waiting. A failed request or
     /// "BELUMADAKIRIMAN" sets CekKirimanDeposit straight away. A "KIRIMAN" reply is split on
     /// '&gt;' into three fields: a tag, a signed amount and a source label. On that path the flag
     /// is set only later, by the Pembukuan reply. Any other tag leaves the counters and the flag
     /// unchanged.
     /// </summary>
     private IEnumerator CekDepositCoroutine()
     {
          WWWForm form = new WWWForm();
          form.AddField("user", AESEncrypt.Encrypt(Username.text));

          using UnityWebRequest www = UnityWebRequest.Post(DataStatic.CekDeposit, form);
          yield return www.SendWebRequest();
          if (www.result != UnityWebRequest.Result.Success)
          {
               CekKirimanDeposit = true;
               yield break;
          }
          string hasil = AESEncrypt.Decrypt(www.downloadHandler.text);
          if (hasil == "BELUMADAKIRIMAN")
          {
               CekKirimanDeposit = true;
          }
          else
          {
               string[] ptgH = hasil.Split('>');
               if (ptgH[0] == "KIRIMAN")
               {
                    Kali = int.Parse(lbKali);
                    NilaiCredit = int.Parse(AngkaCredit.text);
                    KirimanDeposit = int.Parse(ptgH[1]);
                    NilaiDeposit = int.Parse(AngkaDeposit.text);
                    // Hitung is the whole balance after the transfer, with credit converted at
                    // Kali. For example, credit 3, Kali 10, deposit 20 and a transfer of -40 give
                    // Hitung = 30 + 20 - 40 = 10.
                    Hitung = (NilaiCredit * Kali) + NilaiDeposit + KirimanDeposit;
                    if (Hitung > 0)
                    {
                         // A negative amount is a deduction. The three branches below decide
                         // whether the deposit alone can cover it.
                         if (KirimanDeposit < 0)  //negatif
                         {
                              // The deposit covers the deduction, so credit is left alone. For
                              // example, deposit 50 and amount -20 leave a deposit of 30.
                              if (NilaiDeposit > Math.Abs(KirimanDeposit))
                              {
                                   AngkaDeposit.text = Convert.ToString(NilaiDeposit + KirimanDeposit);
                              }
                              else if (NilaiDeposit == Math.Abs(KirimanDeposit))
                              {
                                   // An exact match empties the deposit, and credit stays
                                   // untouched.
                                   AngkaDeposit.text = "0";
                              }
                              else
                              {
                                   // The deposit is too small, so credit is folded in. In the
                                   // worked example above, credit becomes 0 and the deposit
                                   // becomes Hitung, which is 10.
                                   AngkaCredit.text = "0";
                                   AngkaDeposit.text = Convert.ToString(Hitung);
                              }
                         }
                         else
                         {
                              // A zero or positive amount is added to the deposit as it is.
                              AngkaDeposit.text = Convert.ToString(NilaiDeposit + KirimanDeposit);
                         }
                    }
                    else
                    {
                         // A balance of zero or less clears both counters. For example, credit 0,
                         // deposit 10 and amount -15 give Hitung = -5, so both counters show "0".
                         AngkaDeposit.text = "0";
                         AngkaCredit.text = "0";
                    }
                    // This has to run after the counter text is updated, because Pembukuan posts
                    // whatever AngkaDeposit shows at that moment.
                    Pembukuan();
                    KartuFlashStop();
                    // The third field picks the popup. This block reads ptgH[2], so a "KIRIMAN"
                    // reply must carry at least three '>'-separated fields.
                    if (ptgH[2] == "tidak ada")
                    {
                         // A positive amount gets the "added" message. Zero or a negative amount
                         // gets the "corrected" message, which shows the absolute value.
                         if (int.Parse(ptgH[1]) > 0)
                         {
                              PeringatanPlay.instance.PopupText("<size=16>DEPOSIT DITAMBAH SEBESAR :</size>\n<color=yellow><size=24>" + ptgH[1] + "c</size></color>\n<size=16>TERIMA KASIH</size>");
                         }
                         else
                         {
                              PeringatanPlay.instance.PopupText("<size=16>DEPOSIT DIRALAT SEBESAR :</size>\n<color=yellow><size=24>" + Convert.ToString(Math.Abs(int.Parse(ptgH[1]))) + "c</size></color>\n<size=16>TERIMA KASIH</size>");
                         }
                    }
                    else if (ptgH[2] == "CB")
                    {
                         // The "CB" label goes to the cash-back popup. Both branches show the
                         // amount as received, with its sign, followed by "c".
                         if (int.Parse(ptgH[1]) > 0)
                         {
                              PeringatanCashBack.instance.PopupText(ptgH[1] + "c");
                         }
                         else
                         {
                              PeringatanCashBack.instance.PopupText(ptgH[1] + "c");
                         }
                    }
                    else
                    {
                         // Any other label is taken as the sender's name and shown in upper case.
                         PeringatanPlay.instance.PopupText("TRANSFER DEPOSIT DARI : " + ptgH[2].ToUpper() + "\nSEBESAR : " + ptgH[1] + "c");
                    }
                    // The coin and bet buttons are refreshed only while the credit counter is
                    // visible. The check compares the counter text with "0" to decide.
                    if (AngkaCredit.gameObject.active == true)
                    {
                         if (AngkaCredit.text == "0") TombolCoinMinus.interactable = false;
                         else TombolCoinMinus.interactable = true;
                         if (AngkaDeposit.text == "0") TombolCoinPlus.interactable = false;
                         else TombolCoinPlus.interactable = true;
                         OnOffTombolBetCollect();
                    }
               }
          }
          yield return null;
     }

     /// <summary>
     /// Application.Quit has no effect when the game runs inside the Unity editor.
     /// </summary>
     public void Exit()
     {
          Application.Quit();
     }

     /// <summary>
     /// Turns the bet-collect button on or off by comparing a balance with the room stake. In
     /// "Allnew" mode the deposit is compared, and rooms other than "10c" and "20c" cost 50 × Kali.
     /// For example, Kali 2 gives a stake of 100, so a deposit of 80 disables the button. In
     /// "Original" mode the credit is compared, and that stake is not scaled. Any other game type
     /// leaves the button unchanged.
     /// </summary>
     private void OnOffTombolBetCollect()
     {
          if (DataGlobal.instance.PilihanTipeGame == "Allnew")
          {
               Kali = int.Parse(lbKali);
               NilaiDeposit = int.Parse(AngkaDeposit.text);
               if (Room.text == "10c") PlayRoom = 10;
               else if (Room.text == "20c") PlayRoom = 20;
               else PlayRoom = 50 * Kali;
               if (NilaiDeposit >= PlayRoom)
               {
                    TombolBetCollect.interactable = true;
               }
               else
               {
                    TombolBetCollect.interactable = false;
               }
          }
          else if (DataGlobal.instance.PilihanTipeGame == "Original")
          {
               if (Room.text == "10c") PlayRoom = 10;
               else if (Room.text == "20c") PlayRoom = 20;
               else PlayRoom = 50;
               NilaiCredit = int.Parse(AngkaCredit.text);
               if (NilaiCredit >= PlayRoom)
               {
                    TombolBetCollect.interactable = true;
               }
               else
               {
                    TombolBetCollect.interactable = false;
               }
          }
     }

     /// <summary>
     /// The wrapper lets plain method callers start the bookkeeping coroutine.
     /// </summary>
     private void Pembukuan()
     {
          StartCoroutine(PembukuanCoroutine());
     }

     /// <summary>
     /// Posts the encrypted user name and the deposit text currently shown. Only the plain-text
     /// reply "Success" sets CekKirimanDeposit. Any other reply, including a failed request, leaves
     /// the flag as it was.
     /// </summary>
     IEnumerator PembukuanCoroutine()
     {
          WWWForm form = new WWWForm();
          form.AddField("user", AESEncrypt.Encrypt(Username.text));
          form.AddField("deposit", AESEncrypt.Encrypt(AngkaDeposit.text));

          using UnityWebRequest www = UnityWebRequest.Post(DataStatic.Pembukuan, form);
          yield return www.SendWebRequest();
          if (www.downloadHandler.text == "Success")
          {
               CekKirimanDeposit = true;
          }
          yield return null;
     }

     /// <summary>
     /// Fetches the encrypted card string for the main deal. A failed request shows the connection
     /// popup and stops without retrying. Otherwise the decrypted text is stored in eData, the
     /// coroutine waits one frame, and AcakKartu parses the cards.
     /// </summary>
     public IEnumerator step()
     {
          using UnityWebRequest www = UnityWebRequest.Get(DataStatic.Step);
          yield return www.SendWebRequest();
          if (www.result != UnityWebRequest.Result.Success)
          {
               PeringatanPlay.instance.PopupText("KONEKSI GAGAL\nTIDAK BISA TERKONEKSI DENGAN SERVER\nPERIKSA KONEKSI INTERNET ANDA");
               yield break;
          }
          eData = AESEncrypt.Decrypt(www.downloadHandler.text);
          yield return null;
          AcakKartu();
     }

     /// <summary>
     /// Reads seven fixed two-character codes from the first 14 characters of eData, so a shorter
     /// string throws. The branch is chosen by a separate test: whether splitting eData on spaces
     /// gives exactly four pieces. Otherwise it goes straight to scanFullHouse3, with every slot
     /// left empty.
     /// </summary>
     private void AcakKartu()
     {
          bSatu = eData.Substring(0, 2);
          bDua = eData.Substring(2, 2);
          bTiga = eData.Substring(4, 2);
          bEmpat = eData.Substring(6, 2);
          bLima = eData.Substring(8, 2);
          bEnam = eData.Substring(10, 2);
          bTujuh = eData.Substring(12, 2);

          ptgKartu = eData.Split(' ');

          // The slots are cleared for every deal. They are filled by taking the first empty slot,
          // so values left from an earlier deal would shift or block the new ones.
          Colok1 = "";
          Colok2 = "";
          Colok3 = "";
          TutupColok1 = "";
          TutupColok2 = "";
          TutupColok3 = "";

          if (ptgKartu.Length == 4)
          {
               scanKembarAcakKartu();
          }
          else
          {
               scanFullHouse3();
          }
     }

     private void scanKembarAcakKartu()
     {
          // Checks all 21 card pairs for an identical two-character code. Any duplicate throws the
          // deal away and requests a new one through step. This repeats for as long as the server
          // keeps returning a duplicate.
          if (bSatu == bDua) { StartCoroutine(step()); }
          else if (bSatu == bTiga) { StartCoroutine(step()); }
          else if (bSatu == bEmpat) { StartCoroutine(step()); }
          else if (bSatu == bLima) { StartCoroutine(step()); }
          else if (bSatu == bEnam) { StartCoroutine(step()); }
          else if (bSatu == bTujuh) { StartCoroutine(step()); }
          else if (bDua == bTiga) { StartCoroutine(step()); }
          else if (bDua == bEmpat) { StartCoroutine(step()); }
          else if (bDua == bLima) { StartCoroutine(step()); }
          else if (bDua == bEnam) { StartCoroutine(step()); }
          else if (bDua == bTujuh) { StartCoroutine(step()); }
          else if (bTiga == bEmpat) { StartCoroutine(step()); }
          else if (bTiga == bLima) { StartCoroutine(step()); }
          else if (bTiga == bEnam) { StartCoroutine(step()); }
          else if (bTiga == bTujuh) { StartCoroutine(step()); }
          else if (bEmpat == bLima) { StartCoroutine(step()); }
          else if (bEmpat == bEnam) { StartCoroutine(step()); }
          else if (bEmpat == bTujuh) { StartCoroutine(step()); }
          else if (bLima == bEnam) { StartCoroutine(step()); }
          else if (bLima == bTujuh) { StartCoroutine(step()); }
          else if (bEnam == bTujuh) { StartCoroutine(step()); }
          else
          {
               // Each flag marks one card position as already used in a pair. kolom12 stands for
               // card 1, kolom13 for card 2 and kolom23 for card 3, and kolom34 through kolom67
               // stand for cards 4 to 7. Every pair test below is skipped when either of its two
               // cards is flagged. Pairs are taken greedily in the order (1,2), (1,3) … (6,7), so
               // each card joins at most one pair. Seven cards give at most three pairs, which is
               // why three slots are enough.
               bool kolom12 = false, kolom13 = false;
               bool kolom23 = false;
               bool kolom34 = false;
               bool kolom45 = false;
               bool kolom56 = false;
               bool kolom67 = false;

               // Only the character at index 1 of each code is compared. For example, with those
               // characters A,B,A,A,B,C,D, pair (1,3) fills slot 1 with A and "13", and pair (2,5)
               // fills slot 2 with B and "25". Card 4 stays unpaired even though it shares A,
               // because card 1 is already used.
               if (bSatu.Substring(1, 1) == bDua.Substring(1, 1) && !kolom12 && !kolom13)
               {
                    // The matched character goes into the first empty Colok slot. The two-digit
                    // position code goes into the first empty TutupColok slot, so both lists stay
                    // in step.
                    if (Colok1 == "") { Colok1 = bSatu.Substring(1, 1); }
                    else if (Colok2 == "") { Colok2 = bSatu.Substring(1, 1); }
                    else if (Colok3 == "") { Colok3 = bSatu.Substring(1, 1); }
                    if (TutupColok1 == "") { TutupColok1 = "12"; }
                    else if (TutupColok2 == "") { TutupColok2 = "12"; }
                    else if (TutupColok3 == "") { TutupColok3 = "12"; }
                    kolom12 = true; kolom13 = true;
               }
               if (bSatu.Substring(1, 1) == bTiga.Substring(1, 1) && !kolom12 && !kolom23)
               {
                    if (Colok1 == "") { Colok1 = bSatu.Substring(1, 1); }
                    else if (Colok2 == "") { Colok2 = bSatu.Substring(1, 1); }
                    else if (Colok3 == "") { Colok3 = bSatu.Substring(1, 1); }
                    if (TutupColok1 == "") { TutupColok1 = "13"; }
                    else if (TutupColok2 == "") { TutupColok2 = "13"; }
                    else if (TutupColok3 == "") { TutupColok3 = "13"; }
                    kolom12 = true; kolom23 = true;
               }
               if (bSatu.Substring(1, 1) == bEmpat.Substring(1, 1) && !kolom12 && !kolom34)
               {
                    if (Colok1 == "") { Colok1 = bSatu.Substring(1, 1); }
                    else if (Colok2 == "") { Colok2 = bSatu.Substring(1, 1); }
                    else if (Colok3 == "") { Colok3 = bSatu.Substring(1, 1); }
                    if (TutupColok1 == "") { TutupColok1 = "14"; }
                    else if (TutupColok2 == "") { TutupColok2 = "14"; }
                    else if (TutupColok3 == "") { TutupColok3 = "14"; }
                    kolom12 = true; kolom34 = true;
               }
               if (bSatu.Substring(1, 1) == bLima.Substring(1, 1) && !kolom12 && !kolom45)
               {
                    if (Colok1 == "") { Colok1 = bSatu.Substring(1, 1); }
                    else if (Colok2 == "") { Colok2 = bSatu.Substring(1, 1); }
                    else if (Colok3 == "") { Colok3 = bSatu.Substring(1, 1); }
                    if (TutupColok1 == "") { TutupColok1 = "15"; }
                    else if (TutupColok2 == "") { TutupColok2 = "15"; }
                    else if (TutupColok3 == "") { TutupColok3 = "15"; }
                    kolom12 = true; kolom45 = true;
               }
               if (bSatu.Substring(1, 1) == bEnam.Substring(1, 1) && !kolom12 && !kolom56)
               {
                    if (Colok1 == "") { Colok1 = bSatu.Substring(1, 1); }
                    else if (Colok2 == "") { Colok2 = bSatu.Substring(1, 1); }
                    else if (Colok3 == "") { Colok3 = bSatu.Substring(1, 1); }
                    if (TutupColok1 == "") { TutupColok1 = "16"; }
                    else if (TutupColok2 == "") { TutupColok2 = "16"; }
                    else if (TutupColok3 == "") { TutupColok3 = "16"; }
                    kolom12 = true; kolom56 = true;
               }
               if (bSatu.Substring(1, 1) == bTujuh.Substring(1, 1) && !kolom12 && !kolom67)
               {
                    if (Colok1 == "") { Colok1 = bSatu.Substring(1, 1); }
                    else if (Colok2 == "") { Colok2 = bSatu.Substring(1, 1); }
                    else if (Colok3 == "") { Colok3 = bSatu.Substring(1, 1); }
                    if (TutupColok1 == "") { TutupColok1 = "17"; }
                    else if (TutupColok2 == "") { TutupColok2 = "17"; }
                    else if (TutupColok3 == "") { TutupColok3 = "17"; }
                    kolom12 = true; kolom67 = true;
               }
               if (bDua.Substring(1, 1) == bTiga.Substring(1, 1) && !kolom13 && !kolom23)
               {
                    if (Colok1 == "") { Colok1 = bDua.Substring(1, 1); }
                    else if (Colok2 == "") { Colok2 = bDua.Substring(1, 1); }
                    else if (Colok3 == "") { Colok3 = bDua.Substring(1, 1); }
                    if (TutupColok1 == "") { TutupColok1 = "23"; }
                    else if (TutupColok2 == "") { TutupColok2 = "23"; }
                    else if (TutupColok3 == "") { TutupColok3 = "23"; }
                    kolom13 = true; kolom23 = true;
               }
               if (bDua.Substring(1, 1) == bEmpat.Substring(1, 1) && !kolom13 && !kolom34)
               {
                    if (Colok1 == "") { Colok1 = bDua.Substring(1, 1); }
                    else if (Colok2 == "") { Colok2 = bDua.Substring(1, 1); }
                    else if (Colok3 == "") { Colok3 = bDua.Substring(1, 1); }
                    if (TutupColok1 == "") { TutupColok1 = "24"; }
                    else if (TutupColok2 == "") { TutupColok2 = "24"; }
                    else if (TutupColok3 == "") { TutupColok3 = "24"; }
                    kolom13 = true; kolom34 = true;
               }
               if (bDua.Substring(1, 1) == bLima.Substring(1, 1) && !kolom13 && !kolom45)
               {
                    if (Colok1 == "") { Colok1 = bDua.Substring(1, 1); }
                    else if (Colok2 == "") { Colok2 = bDua.Substring(1, 1); }
                    else if (Colok3 == "") { Colok3 = bDua.Substring(1, 1); }
                    if (TutupColok1 == "") { TutupColok1 = "25"; }
                    else if (TutupColok2 == "") { TutupColok2 = "25"; }
                    else if (TutupColok3 == "") { TutupColok3 = "25"; }
                    kolom13 = true; kolom45 = true;
               }
               if (bDua.Substring(1, 1) == bEnam.Substring(1, 1) && !kolom13 && !kolom56)
               {
                    if (Colok1 == "") { Colok1 = bDua.Substring(1, 1); }
                    else if (Colok2 == "") { Colok2 = bDua.Substring(1, 1); }
                    else if (Colok3 == "") { Colok3 = bDua.Substring(1, 1); }
                    if (TutupColok1 == "") { TutupColok1 = "26"; }
                    else if (TutupColok2 == "") { TutupColok2 = "26"; }
                    else if (TutupColok3 == "") { TutupColok3 = "26"; }
                    kolom13 = true; kolom56 = true;
               }
               if (bDua.Substring(1, 1) == bTujuh.Substring(1, 1) && !kolom13 && !kolom67)
               {
                    if (Colok1 == "") { Colok1 = bDua.Substring(1, 1); }
                    else if (Colok2 == "") { Colok2 = bDua.Substring(1, 1); }
                    else if (Colok3 == "") { Colok3 = bDua.Substring(1, 1); }
                    if (TutupColok1 == "") { TutupColok1 = "27"; }
                    else if (TutupColok2 == "") { TutupColok2 = "27"; }
                    else if (TutupColok3 == "") { TutupColok3 = "27"; }
                    kolom13 = true; kolom67 = true;
               }
               if (bTiga.Substring(1, 1) == bEmpat.Substring(1, 1) && !kolom23 && !kolom34)
               {
                    if (Colok1 == "") { Colok1 = bTiga.Substring(1, 1); }
                    else if (Colok2 == "") { Colok2 = bTiga.Substring(1, 1); }
                    else if (Colok3 == "") { Colok3 = bTiga.Substring(1, 1); }
                    if (TutupColok1 == "") { TutupColok1 = "34"; }
                    else if (TutupColok2 == "") { TutupColok2 = "34"; }
                    else if (TutupColok3 == "") { TutupColok3 = "34"; }
                    kolom23 = true; kolom34 = true;
               }
               if (bTiga.Substring(1, 1) == bLima.Substring(1, 1) && !kolom23 && !kolom45)
               {
                    if (Colok1 == "") { Colok1 = bTiga.Substring(1, 1); }
                    else if (Colok2 == "") { Colok2 = bTiga.Substring(1, 1); }
                    else if (Colok3 == "") { Colok3 = bTiga.Substring(1, 1); }
                    if (TutupColok1 == "") { TutupColok1 = "35"; }
                    else if (TutupColok2 == "") { TutupColok2 = "35"; }
                    else if (TutupColok3 == "") { TutupColok3 = "35"; }
                    kolom23 = true; kolom45 = true;
               }
               if (bTiga.Substring(1, 1) == bEnam.Substring(1, 1) && !kolom23 && !kolom56)
               {
                    if (Colok1 == "") { Colok1 = bTiga.Substring(1, 1); }
                    else if (Colok2 == "") { Colok2 = bTiga.Substring(1, 1); }
                    else if (Colok3 == "") { Colok3 = bTiga.Substring(1, 1); }
                    if (TutupColok1 == "") { TutupColok1 = "36"; }
                    else if (TutupColok2 == "") { TutupColok2 = "36"; }
                    else if (TutupColok3 == "") { TutupColok3 = "36"; }
                    kolom23 = true; kolom56 = true;
               }
               if (bTiga.Substring(1, 1) == bTujuh.Substring(1, 1) && !kolom23 && !kolom67)
               {
                    if (Colok1 == "") { Colok1 = bTiga.Substring(1, 1); }
                    else if (Colok2 == "") { Colok2 = bTiga.Substring(1, 1); }
                    else if (Colok3 == "") { Colok3 = bTiga.Substring(1, 1); }
                    if (TutupColok1 == "") { TutupColok1 = "37"; }
                    else if (TutupColok2 == "") { TutupColok2 = "37"; }
                    else if (TutupColok3 == "") { TutupColok3 = "37"; }
                    kolom23 = true; kolom67 = true;
               }
               if (bEmpat.Substring(1, 1) == bLima.Substring(1, 1) && !kolom34 && !kolom45)
               {
                    if (Colok1 == "") { Colok1 = bEmpat.Substring(1, 1); }
                    else if (Colok2 == "") { Colok2 = bEmpat.Substring(1, 1); }
                    else if (Colok3 == "") { Colok3 = bEmpat.Substring(1, 1); }
                    if (TutupColok1 == "") { TutupColok1 = "45"; }
                    else if (TutupColok2 == "") { TutupColok2 = "45"; }
                    else if (TutupColok3 == "") { TutupColok3 = "45"; }
                    kolom34 = true; kolom45 = true;
               }
               if (bEmpat.Substring(1, 1) == bEnam.Substring(1, 1) && !kolom34 && !kolom56)
               {
                    if (Colok1 == "") { Colok1 = bEmpat.Substring(1, 1); }
                    else if (Colok2 == "") { Colok2 = bEmpat.Substring(1, 1); }
                    else if (Colok3 == "") { Colok3 = bEmpat.Substring(1, 1); }
                    if (TutupColok1 == "") { TutupColok1 = "46"; }
                    else if (TutupColok2 == "") { TutupColok2 = "46"; }
                    else if (TutupColok3 == "") { TutupColok3 = "46"; }
                    kolom34 = true; kolom56 = true;
               }
               if (bEmpat.Substring(1, 1) == bTujuh.Substring(1, 1) && !kolom34 && !kolom67)
               {
                    if (Colok1 == "") { Colok1 = bEmpat.Substring(1, 1); }
                    else if (Colok2 == "") { Colok2 = bEmpat.Substring(1, 1); }
                    else if (Colok3 == "") { Colok3 = bEmpat.Substring(1, 1); }
                    if (TutupColok1 == "") { TutupColok1 = "47"; }
                    else if (TutupColok2 == "") { TutupColok2 = "47"; }
                    else if (TutupColok3 == "") { TutupColok3 = "47"; }
                    kolom34 = true; kolom67 = true;
               }
               if (bLima.Substring(1, 1) == bEnam.Substring(1, 1) && !kolom45 && !kolom56)
               {
                    if (Colok1 == "") { Colok1 = bLima.Substring(1, 1); }
                    else if (Colok2 == "") { Colok2 = bLima.Substring(1, 1); }
                    else if (Colok3 == "") { Colok3 = bLima.Substring(1, 1); }
                    if (TutupColok1 == "") { TutupColok1 = "56"; }
                    else if (TutupColok2 == "") { TutupColok2 = "56"; }
                    else if (TutupColok3 == "") { TutupColok3 = "56"; }
                    kolom45 = true; kolom56 = true;
               }
               if (bLima.Substring(1, 1) == bTujuh.Substring(1, 1) && !kolom45 && !kolom67)
               {
                    if (Colok1 == "") { Colok1 = bLima.Substring(1, 1); }
                    else if (Colok2 == "") { Colok2 = bLima.Substring(1, 1); }
                    else if (Colok3 == "") { Colok3 = bLima.Substring(1, 1); }
                    // Slot 1 gets this code only when no earlier pair matched, because the pairs
                    // are tested in a fixed order.
                    if (TutupColok1 == "") { TutupColok1 = "5712"; } //Tutup1 terdiri dari 4 karakter & wajib diawali 57
                    else if (TutupColok2 == "") { TutupColok2 = "57"; }
                    else if (TutupColok3 == "") { TutupColok3 = "57"; }
                    kolom45 = true; kolom67 = true;
               }
               if (bEnam.Substring(1, 1) == bTujuh.Substring(1, 1) && !kolom56 && !kolom67)
               {
                    if (Colok1 == "") { Colok1 = bEnam.Substring(1, 1); }
                    else if (Colok2 == "") { Colok2 = bEnam.Substring(1, 1); }
                    else if (Colok3 == "") { Colok3 = bEnam.Substring(1, 1); }
                    if (TutupColok1 == "") { TutupColok1 = "67"; }
                    else if (TutupColok2 == "") { TutupColok2 = "67"; }
                    else if (TutupColok3 == "") { TutupColok3 = "67"; }
                    kolom56 = true; kolom67 = true;
               }
               // Reached only when the deal has no duplicate codes, with the slots now holding any
               // pairs that were found.
               scanFullHouse3();
          }
     }

     /// <summary>
     /// Follows the same request and failure handling as step, but uses the Step2 endpoint and
     /// continues to acakFile2.
     /// </summary>
     public IEnumerator step2()
     {
          using UnityWebRequest www = UnityWebRequest.Get(DataStatic.Step2);
          yield return www.SendWebRequest();
          if (www.result != UnityWebRequest.Result.Success)
          {
               PeringatanPlay.instance.PopupText("KONEKSI GAGAL\nTIDAK BISA TERKONEKSI DENGAN SERVER\nPERIKSA KONEKSI INTERNET ANDA");
               yield break;
          }
          eData = AESEncrypt.Decrypt(www.downloadHandler.text);
          yield return null;
          acakFile2();
     }

     /// <summary>
     /// Parses eData at the same fixed offsets as AcakKartu and resets the same slots. A four-piece
     /// split goes to scanKembaracakFile2. Otherwise the colok button is disabled and Kartu123
     /// starts at once, repeating at the KecepatanBukaanKartu interval.
     /// </summary>
     private void acakFile2()
     {
          bSatu = eData.Substring(0, 2);
          bDua = eData.Substring(2, 2);
          bTiga = eData.Substring(4, 2);
          bEmpat = eData.Substring(6, 2);
          bLima = eData.Substring(8, 2);
          bEnam = eData.Substring(10, 2);
          bTujuh = eData.Substring(12, 2);

          ptgKartu = eData.Split(' ');

          Colok1 = "";
          Colok2 = "";
          Colok3 = "";
          TutupColok1 = "";
          TutupColok2 = "";
          TutupColok3 = "";

          if (ptgKartu.Length == 4)
          {
               scanKembaracakFile2();
          }
          else
          {
               TombolColok.interactable = false;
               InvokeRepeating("Kartu123", 0f, KecepatanBukaanKartu);
          }
     }
}
