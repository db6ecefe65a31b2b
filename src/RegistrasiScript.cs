/*
 * Validates a registration form in three chained steps and submits it. CekRegistrasi covers the
 * username and password, CekRegistrasi1 the account name and number, and CekRegistrasi2 the phone
 * number. Each step calls the next only after all its own rules pass, and every failure is shown
 * through a PeringatanPlay popup. CekRegistrasi2 then starts Registrasi, which encrypts each value
 * with AESEncrypt, posts them to DataStatic.Registrasi and turns the numeric reply into a message,
 * resetting the form and hiding registrasiCanvas on success.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class RegistrasiScript : MonoBehaviour
{
    /// <summary>
    /// The text of bank's selected option is sent as the bank value and also chooses the account
    /// number limit in CekRegistrasi1, so option texts and the tested strings must match.
    /// </summary>
    [SerializeField] InputField username, password, repassword, namarekening, nomerrekening, nomerhandphone, email;
    [SerializeField] Dropdown bank;
    [SerializeField] GameObject registrasiCanvas, loading;

    // Start is called before the first frame update
    void Start()
    {
        // Resets all fields and sets the bank dropdown to its first option each time the component
        // starts.
        username.text = "";
        password.text = "";
        repassword.text = "";
        bank.value = 0;
        namarekening.text = "";
        nomerrekening.text = "";
        nomerhandphone.text = "";
        email.text = "";
    }

    public void CekRegistrasi()
    {
        // The empty check comes first so an empty name gets its own message; after that, 3 to 15
        // characters inclusive pass, and "ab" or a 16-character name fails.
        if (username.text.Length == 0)
        {
            PeringatanPlay.instance.PopupText("USERNAME BELUM DIISI");
            return;
        }
        if (username.text.Length < 3)
        {
            PeringatanPlay.instance.PopupText("USERNAME YANG DIPERBOLEHKAN\n3 SAMPAI 15 HURUF / ANGKA\nDAN\nMAKSIMUM 1 SPASI");
            return;
        }
        if (username.text.Length > 15)
        {
            PeringatanPlay.instance.PopupText("USERNAME YANG DIPERBOLEHKAN\n3 SAMPAI 15 HURUF / ANGKA\nDAN\nMAKSIMUM 1 SPASI");
            return;
        }
        // Any whitespace character counts, tabs included; one is allowed, so "ab cd" passes and "a
        // b c" fails.
        int jumlahSpasi = 0;
        for (int i = 0; i < username.text.Length; i++)
        {
            if (char.IsWhiteSpace(username.text[i]))
            {
                jumlahSpasi += 1;
            }
        }
        if (jumlahSpasi > 1)
        {
            PeringatanPlay.instance.PopupText("USERNAME YANG DIPERBOLEHKAN\n3 SAMPAI 15 HURUF / ANGKA\nDAN\nMAKSIMUM 1 SPASI");
            return;
        }
        if (password.text.Length == 0)
        {
            PeringatanPlay.instance.PopupText("PASSWORD BELUM DIISI");
            return;
        }
        // Length alone is checked, 6 to 8 characters inclusive: "abcdef" passes, while "abcde" and
        // "abcdefghi" fail.
        if (password.text.Length < 6)
        {
            PeringatanPlay.instance.PopupText("PEMBUATAN PASSWORD\nMINIMAL 6 DIGIT DAN MAKSIMAL 8 DIGIT");
            return;
        }
        if (password.text.Length > 8)
        {
            PeringatanPlay.instance.PopupText("PEMBUATAN PASSWORD\nMINIMAL 6 DIGIT DAN MAKSIMAL 8 DIGIT");
            return;
        }
        // The two entries must match exactly, case included, before the account checks run.
        if (password.text == repassword.text)
        {
            CekRegistrasi1();
        }
        else
        {
            PeringatanPlay.instance.PopupText("PASSWORD VERIFIKASI SALAH\nTIDAK SAMA DENGAN PASSWORD YANG DIBUAT");
        }
    }

    public void CekRegistrasi1()
    {
        if (namarekening.text.Length == 0)
        {
            PeringatanPlay.instance.PopupText("NAMA REKENING BELUM DIISI");
            return;
        }
        if (nomerrekening.text.Length == 0)
        {
            PeringatanPlay.instance.PopupText("NOMER REKENING BELUM DIISI");
            return;
        }
        // Each option text sets a maximum character count for the account number, the minimum
        // being the non-empty check above. For a 13 limit, 13 characters pass and 14 fail, and a
        // passing branch moves on to CekRegistrasi2.
        if (bank.options[bank.value].text == "BCA")
        {
            if (nomerrekening.text.Length > 10)
            {
                PeringatanPlay.instance.PopupText("PENULIASAN NOMER REKENING\nBCA\nHANYA MENGGUNAKAN 10 DIGIT");
                return;
            }
            CekRegistrasi2();
        }
        else if (bank.options[bank.value].text == "MANDIRI")
        {
            if (nomerrekening.text.Length > 13)
            {
                PeringatanPlay.instance.PopupText("PENULIASAN NOMER REKENING\nMANDIRI\nHANYA MENGGUNAKAN 13 DIGIT");
                return;
            }
            CekRegistrasi2();
        }
        else if (bank.options[bank.value].text == "BRI")
        {
            if (nomerrekening.text.Length > 15)
            {
                PeringatanPlay.instance.PopupText("PENULIASAN NOMER REKENING\nBRI\nHANYA MENGGUNAKAN 15 DIGIT");
                return;
            }
            CekRegistrasi2();
        }
        else if (bank.options[bank.value].text == "MAYBANK")
        {
            if (nomerrekening.text.Length > 10)
            {
                PeringatanPlay.instance.PopupText("PENULIASAN NOMER REKENING\nMAYBANK\nHANYA MENGGUNAKAN 10 DIGIT");
                return;
            }
            CekRegistrasi2();
        }
        else if (bank.options[bank.value].text == "PERMATA")
        {
            if (nomerrekening.text.Length > 10)
            {
                PeringatanPlay.instance.PopupText("PENULIASAN NOMER REKENING\nPERMATA\nHANYA MENGGUNAKAN 10 DIGIT");
                return;
            }
            CekRegistrasi2();
        }
        else if (bank.options[bank.value].text == "NIAGA")
        {
            if (nomerrekening.text.Length > 13)
            {
                PeringatanPlay.instance.PopupText("PENULIASAN NOMER REKENING\nNIAGA\nHANYA MENGGUNAKAN 13 DIGIT");
                return;
            }
            CekRegistrasi2();
        }
        else if (bank.options[bank.value].text == "BNI")
        {
            if (nomerrekening.text.Length > 10)
            {
                PeringatanPlay.instance.PopupText("PENULIASAN NOMER REKENING\nBNI\nHANYA MENGGUNAKAN 10 DIGIT");
                return;
            }
            CekRegistrasi2();
        }
        else if (bank.options[bank.value].text == "DANAMON")
        {
            if (nomerrekening.text.Length > 10)
            {
                PeringatanPlay.instance.PopupText("PENULIASAN NOMER REKENING\nDANAMON\nHANYA MENGGUNAKAN 10 DIGIT");
                return;
            }
            CekRegistrasi2();
        }
        else if (bank.options[bank.value].text == "LAINNYA")
        {
            if (nomerrekening.text.Length > 16)
            {
                PeringatanPlay.instance.PopupText("PENULIASAN NOMER REKENING\nLAINNYA\nHANYA MENGGUNAKAN 16 DIGIT");
                return;
            }
            CekRegistrasi2();
        }
    }

    public void CekRegistrasi2()
    {
        if (nomerhandphone.text.Length == 0)
        {
            PeringatanPlay.instance.PopupText("NOMER HP BELUM DIISI");
            return;
        }
        string alamatEmail;
        // An empty email is replaced with the fixed text "Tidak ada" before being sent, the same
        // text used for the referral field.
        if (email.text.Length == 0)
        {
            alamatEmail = "Tidak ada";
        }
        else
        {
            alamatEmail = email.text;
        }
        // Field values are taken at this call, so changes made while the request is pending are
        // not sent.
        StartCoroutine(Registrasi(username.text, password.text, bank.options[bank.value].text, namarekening.text, nomerrekening.text, nomerhandphone.text, alamatEmail));
    }

    IEnumerator Registrasi(string _username, string _password, string _bank, string _namarekening, string _nomerrekening, string _nomerhandphone, string _email)
    {
        // The loading indicator covers only the request and is hidden before the reply is read.
        loading.SetActive(true);
        WWWForm form = new WWWForm();
        // Every field, including the fixed referral text, goes through AESEncrypt.Encrypt before
        // it is added to the form.
        form.AddField("username", AESEncrypt.Encrypt(_username));
        form.AddField("password", AESEncrypt.Encrypt(_password));
        form.AddField("bank", AESEncrypt.Encrypt(_bank));
        form.AddField("namarekening", AESEncrypt.Encrypt(_namarekening));
        form.AddField("nomerrekening", AESEncrypt.Encrypt(_nomerrekening));
        form.AddField("nomerhandphone", AESEncrypt.Encrypt(_nomerhandphone));
        form.AddField("email", AESEncrypt.Encrypt(_email));
        form.AddField("refrensi", AESEncrypt.Encrypt("Tidak ada"));
        using UnityWebRequest www = UnityWebRequest.Post(DataStatic.Registrasi, form);
        yield return www.SendWebRequest();
        loading.SetActive(false);
        // Reply codes are exact strings: "1" success, "2" username in use, "3" account number
        // refused. Anything else, an empty body too, gives the general failure popup.
        if (www.downloadHandler.text == "1")
        {
            // Only success clears the fields and hides the canvas; on any other reply the entries
            // remain for correction.
            username.text = "";
            password.text = "";
            repassword.text = "";
            bank.value = 0;
            namarekening.text = "";
            nomerrekening.text = "";
            nomerhandphone.text = "";
            email.text = "";
            registrasiCanvas.SetActive(false);
            PeringatanPlay.instance.PopupText("REGISTRASI BERHASIL\nSILAHKAN LOGIN BEBERAPA SAAT LAGI");
        }
        else if (www.downloadHandler.text == "2")
        { PeringatanPlay.instance.PopupText("USERNAME SUDAH ADA YANG MENGGUNAKAN\nSILAHKAN MEMILIH USERNAME LAIN"); }
        else if (www.downloadHandler.text == "3")
        { PeringatanPlay.instance.PopupText("NOMER REKENING TIDAK BISA DIGUNAKAN\nSILAHKAN MEMILIH NOMER REKENING LAIN"); }
        else
        {
            PeringatanPlay.instance.PopupText("REGISTRASI GAGAL");
        }
        yield return null;
    }
}
