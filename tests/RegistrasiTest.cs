using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Meja;

// Job 1, the refusals: each field is checked before anything is sent, and shown in its popup.
public class RegistrasiTest
{
    static void IsiSemua(string nomer, int bank)
    {
        Isi("Registrasi/username", "budi");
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

        registrasi.CekRegistrasi();
        Assert.Equal("USERNAME BELUM DIISI", Popup("Peringatan"));

        IsiSemua("12345678901", 0);
        registrasi.CekRegistrasi();
        Assert.Equal("PENULIASAN NOMER REKENING\nBCA\nHANYA MENGGUNAKAN 10 DIGIT", Popup("Peringatan"));
    }

    [Fact]
    public void GameSceneRefusesInItsOwnPopup()
    {
        Mulai("Login", "Game");
        RegistrasiScript registrasi = Cari<RegistrasiScript>();

        registrasi.CekRegistrasi();
        Assert.Equal("USERNAME BELUM DIISI", Popup("PeringatanPlay"));

        IsiSemua("12345678901234", 1);
        registrasi.CekRegistrasi();
        Assert.Equal("PENULIASAN NOMER REKENING\nMANDIRI\nHANYA MENGGUNAKAN 13 DIGIT", Popup("PeringatanPlay"));
    }
}
