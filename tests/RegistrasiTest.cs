/*
 * Tests for the registration forms in the login scene and the game scene. Each field is checked
 * locally, and a refusal appears in that scene's popup: Peringatan or PeringatanPlay. IsiSemua
 * fills every field with a valid value except the account number and the bank index, so each call
 * hits exactly one check. The last test sends a valid form twice to the server and waits on the
 * form's loading object for each reply.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Meja;

// Job 1, the refusals: each field is checked before anything is sent, and shown in its popup.
public class RegistrasiTest
{
    /// <summary>
    /// The bank's dropdown index picks the digit rule: index 0 expects 10 digits, so 11 are
    /// refused; index 1 expects 13, so 14 are refused.
    /// </summary>
    static void IsiSemua(string nomer, int bank, string nama = "budi")
    {
        Isi("Registrasi/username", nama);
        Isi("Registrasi/password", "rahasia1");
        Isi("Registrasi/repassword", "rahasia1");
        Isi("Registrasi/namarekening", "Budi Santoso");
        Isi("Registrasi/nomerrekening", nomer);
        Isi("Registrasi/nomerhandphone", "08123456789");
        Scenes.Object("Registrasi/bank").GetComponent<Dropdown>().value = bank;
    }

    [Fact]
    public void LoginSceneRefusesEmptyUsernameAndTooLongBcaNumber()
    {
        Mulai("Login");
        RegistrasiLoginScript registrasi = Cari<RegistrasiLoginScript>();

        // With an empty form, the username is the first field checked.
        registrasi.CekRegistrasi();
        Assert.Equal("USERNAME BELUM DIISI", Popup("Peringatan"));

        IsiSemua("12345678901", 0);
        registrasi.CekRegistrasi();
        Assert.Equal("PENULIASAN NOMER REKENING\nBCA\nHANYA MENGGUNAKAN 10 DIGIT", Popup("Peringatan"));
    }

    [Fact]
    public void GameSceneRefusesInItsOwnPopup()
    {
        // Loading Login and then Game gives the game scene's own RegistrasiScript, which reports
        // in PeringatanPlay.
        Mulai("Login", "Game");
        RegistrasiScript registrasi = Cari<RegistrasiScript>();

        registrasi.CekRegistrasi();
        Assert.Equal("USERNAME BELUM DIISI", Popup("PeringatanPlay"));

        IsiSemua("12345678901234", 1);
        registrasi.CekRegistrasi();
        Assert.Equal("PENULIASAN NOMER REKENING\nMANDIRI\nHANYA MENGGUNAKAN 13 DIGIT", Popup("PeringatanPlay"));
    }

    // Job 1 to its end: the server takes a new name once, and refuses it the second time.
    [Fact]
    public void RegistersANewUsernameOnceAgainstTheServer()
    {
        Mulai("Login");
        RegistrasiLoginScript registrasi = Cari<RegistrasiLoginScript>();
        // A fresh name, so only the second attempt can collide.
        string nama = NamaBaru();
        GameObject loading = Scenes.Object("Registrasi/loading");

        IsiSemua("1234567890", 0, nama);
        registrasi.CekRegistrasi();
        // The loading object is hidden once the server has answered.
        Tunggu(() => !loading.activeSelf);
        Assert.Equal("REGISTRASI BERHASIL\nSILAHKAN LOGIN BEBERAPA SAAT LAGI", Popup("Peringatan"));
        // A successful registration clears the form fields.
        Assert.Equal("", Scenes.Object("Registrasi/username").GetComponent<InputField>().text);
        Assert.Equal("", Scenes.Object("Registrasi/nomerrekening").GetComponent<InputField>().text);

        // Only the account number changes, so the refusal can come only from the duplicate
        // username.
        IsiSemua("1234567891", 0, nama);
        registrasi.CekRegistrasi();
        Tunggu(() => !loading.activeSelf);
        Assert.Equal("USERNAME SUDAH ADA YANG MENGGUNAKAN\nSILAHKAN MEMILIH USERNAME LAIN", Popup("Peringatan"));
    }
}
