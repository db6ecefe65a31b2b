/*
 * Checks a registration form in three chained steps and posts it to the server. CekRegistrasi
 * checks the username and password and calls CekRegistrasi1, which checks the account name and
 * number and calls CekRegistrasi2, which checks the phone and starts the Registrasi coroutine. Any
 * failed rule shows a Peringatan popup and stops the chain there. Registrasi encrypts each value
 * with AESEncrypt, posts them to DataStatic.Registrasi and turns the reply code into a message,
 * clearing the form and hiding registrasiCanvas only on success.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class RegistrasiLoginScript : MonoBehaviour
{
    /// <summary>
    /// The bank dropdown's selected option text is both the value sent to the server and the key
    /// for the account number limit, so option texts must match the strings tested in
    /// CekRegistrasi1.
    /// </summary>
    [SerializeField] InputField username, password, repassword, namarekening, nomerrekening, nomerhandphone, email;
    [SerializeField] Dropdown bank;
    [SerializeField] GameObject registrasiCanvas, loading;

    // Start is called before the first frame update
    void Start()
    {
        // Empties every field and selects the first bank option so the form opens blank.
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
        // Bounds are inclusive: 3 to 15 characters pass, so "abc" passes while "ab" or a
        // 16-character name fails; the too-short and too-long cases share one message.
        if (username.text.Length == 0)
        {
            Peringatan.instance.PopupText("USERNAME BELUM DIISI");
            return;
        }
        if (username.text.Length < 3)
        {
            Peringatan.instance.PopupText("USERNAME YANG DIPERBOLEHKAN\n3 SAMPAI 15 HURUF / ANGKA\nDAN\nMAKSIMUM 1 SPASI");
            return;
        }
        if (username.text.Length > 15)
        {
            Peringatan.instance.PopupText("USERNAME YANG DIPERBOLEHKAN\n3 SAMPAI 15 HURUF / ANGKA\nDAN\nMAKSIMUM 1 SPASI");
            return;
        }
        // char.IsWhiteSpace counts tabs and other whitespace, not only spaces: "ab cd" has one and
        // passes, "a b c" has two and fails.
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
            Peringatan.instance.PopupText("USERNAME YANG DIPERBOLEHKAN\n3 SAMPAI 15 HURUF / ANGKA\nDAN\nMAKSIMUM 1 SPASI");
            return;
        }
        if (password.text.Length == 0)
        {
            Peringatan.instance.PopupText("PASSWORD BELUM DIISI");
            return;
        }
        // Only the length is checked, 6 to 8 characters inclusive; "abc123" passes and "abc12345x"
        // fails.
        if (password.text.Length < 6)
        {
            Peringatan.instance.PopupText("PEMBUATAN PASSWORD\nMINIMAL 6 DIGIT DAN MAKSIMAL 8 DIGIT");
            return;
        }
        if (password.text.Length > 8)
        {
            Peringatan.instance.PopupText("PEMBUATAN PASSWORD\nMINIMAL 6 DIGIT DAN MAKSIMAL 8 DIGIT");
            return;
        }
        // The comparison is ordinal and case-sensitive, so "abcdef" and "ABCDEF" count as
        // different.
        if (password.text == repassword.text)
        {
            CekRegistrasi1();
        }
        else
        {
            Peringatan.instance.PopupText("PASSWORD VERIFIKASI SALAH\nTIDAK SAMA DENGAN PASSWORD YANG DIBUAT");
        }
    }

    public void CekRegistrasi1()
    {
        if (namarekening.text.Length == 0)
        {
            Peringatan.instance.PopupText("NAMA REKENING BELUM DIISI");
            return;
        }
        if (nomerrekening.text.Length == 0)
        {
            Peringatan.instance.PopupText("NOMER REKENING BELUM DIISI");
            return;
        }
        // The selected option's text picks an upper limit on the account number's character count;
        // the lower bound is the non-empty check above. Example: under a 10 limit, 10 characters
        // pass and 11 fail. Each passing branch continues to CekRegistrasi2.
        if (bank.options[bank.value].text == "BCA")
        {
            if (nomerrekening.text.Length > 10)
            {
                Peringatan.instance.PopupText("PENULIASAN NOMER REKENING\nBCA\nHANYA MENGGUNAKAN 10 DIGIT");
                return;
            }
            CekRegistrasi2();
        }
        else if (bank.options[bank.value].text == "MANDIRI")
        {
            if (nomerrekening.text.Length > 13)
            {
                Peringatan.instance.PopupText("PENULIASAN NOMER REKENING\nMANDIRI\nHANYA MENGGUNAKAN 13 DIGIT");
                return;
            }
            CekRegistrasi2();
        }
        else if (bank.options[bank.value].text == "BRI")
        {
            if (nomerrekening.text.Length > 15)
            {
                Peringatan.instance.PopupText("PENULIASAN NOMER REKENING\nBRI\nHANYA MENGGUNAKAN 15 DIGIT");
                return;
            }
            CekRegistrasi2();
        }
        else if (bank.options[bank.value].text == "MAYBANK")
        {
            if (nomerrekening.text.Length > 10)
            {
                Peringatan.instance.PopupText("PENULIASAN NOMER REKENING\nMAYBANK\nHANYA MENGGUNAKAN 10 DIGIT");
                return;
            }
            CekRegistrasi2();
        }
        else if (bank.options[bank.value].text == "PERMATA")
        {
            if (nomerrekening.text.Length > 10)
            {
                Peringatan.instance.PopupText("PENULIASAN NOMER REKENING\nPERMATA\nHANYA MENGGUNAKAN 10 DIGIT");
                return;
            }
            CekRegistrasi2();
        }
        else if (bank.options[bank.value].text == "NIAGA")
        {
            if (nomerrekening.text.Length > 13)
            {
                Peringatan.instance.PopupText("PENULIASAN NOMER REKENING\nNIAGA\nHANYA MENGGUNAKAN 13 DIGIT");
                return;
            }
            CekRegistrasi2();
        }
        else if (bank.options[bank.value].text == "BNI")
        {
            if (nomerrekening.text.Length > 10)
            {
                Peringatan.instance.PopupText("PENULIASAN NOMER REKENING\nBNI\nHANYA MENGGUNAKAN 10 DIGIT");
                return;
            }
            CekRegistrasi2();
        }
        else if (bank.options[bank.value].text == "DANAMON")
        {
            if (nomerrekening.text.Length > 10)
            {
                Peringatan.instance.PopupText("PENULIASAN NOMER REKENING\nDANAMON\nHANYA MENGGUNAKAN 10 DIGIT");
                return;
            }
            CekRegistrasi2();
        }
        else if (bank.options[bank.value].text == "LAINNYA")
        {
            if (nomerrekening.text.Length > 16)
            {
                Peringatan.instance.PopupText("PENULIASAN NOMER REKENING\nLAINNYA\nHANYA MENGGUNAKAN 16 DIGIT");
                return;
            }
            CekRegistrasi2();
        }
    }

    public void CekRegistrasi2()
    {
        if (nomerhandphone.text.Length == 0)
        {
            Peringatan.instance.PopupText("NOMER HP BELUM DIISI");
            return;
        }
        // An empty email field is passed on as an empty string.
        string alamatEmail;
        if (email.text.Length == 0)
        {
            alamatEmail = "";
        }
        else
        {
            alamatEmail = email.text;
        }
        // The field values are read once here, so edits made while the request runs do not change
        // what is sent.
        StartCoroutine(Registrasi(username.text, password.text, bank.options[bank.value].text, namarekening.text, nomerrekening.text, nomerhandphone.text, alamatEmail));
    }

    IEnumerator Registrasi(string _username, string _password, string _bank, string _namarekening, string _nomerrekening, string _nomerhandphone, string _email)
    {
        // The indicator is hidden as soon as the request completes, before the reply is examined.
        loading.SetActive(true);
        WWWForm form = new WWWForm();
        form.AddField("username", AESEncrypt.Encrypt(_username));
        form.AddField("password", AESEncrypt.Encrypt(_password));
        form.AddField("bank", AESEncrypt.Encrypt(_bank));
        form.AddField("namarekening", AESEncrypt.Encrypt(_namarekening));
        form.AddField("nomerrekening", AESEncrypt.Encrypt(_nomerrekening));
        form.AddField("nomerhandphone", AESEncrypt.Encrypt(_nomerhandphone));
        form.AddField("email", AESEncrypt.Encrypt(_email));
        // The referral field is always sent with the same fixed text.
        form.AddField("refrensi", AESEncrypt.Encrypt("Tidak ada"));
        using UnityWebRequest www = UnityWebRequest.Post(DataStatic.Registrasi, form);
        yield return www.SendWebRequest();
        loading.SetActive(false);
        // The reply body is matched as exact text: "1" success, "2" username taken, "3" account
        // number refused. Any other body, an empty one included, shows the general failure
        // message.
        if (www.downloadHandler.text == "1")
        {
            // Fields are cleared and the canvas hidden only on success, so after a refusal the
            // entries stay for correction.
            username.text = "";
            password.text = "";
            repassword.text = "";
            bank.value = 0;
            namarekening.text = "";
            nomerrekening.text = "";
            nomerhandphone.text = "";
            email.text = "";
            registrasiCanvas.SetActive(false);
            Peringatan.instance.PopupText("REGISTRASI BERHASIL\nSILAHKAN LOGIN BEBERAPA SAAT LAGI");
        }
        else if (www.downloadHandler.text == "2")
        { Peringatan.instance.PopupText("USERNAME SUDAH ADA YANG MENGGUNAKAN\nSILAHKAN MEMILIH USERNAME LAIN"); }
        else if (www.downloadHandler.text == "3")
        { Peringatan.instance.PopupText("NOMER REKENING TIDAK BISA DIGUNAKAN\nSILAHKAN MEMILIH NOMER REKENING LAIN"); }
        else
        {
            Peringatan.instance.PopupText("REGISTRASI GAGAL");
        }
        yield return null;
    }
}
