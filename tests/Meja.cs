extern alias server;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// What every test does first: a fresh start of the app, scenes as the example builds them.
static class Meja
{
    public static server::GameServer.Server Server;
    static int port;

    // The server stand-in, started on a free port of this machine before DataStatic is read.
    [ModuleInitializer]
    internal static void MulaiServer()
    {
        TcpListener bebas = new TcpListener(IPAddress.Loopback, 0);
        bebas.Start();
        port = ((IPEndPoint)bebas.LocalEndpoint).Port;
        bebas.Stop();
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", "http://127.0.0.1:" + port + "/");
        ServerBaru(7);
    }

    public static void ServerBaru(int seed)
    {
        Server?.Stop();
        Server = new server::GameServer.Server(seed);
        Server.Start(port);
    }

    public const string Gagal = "KONEKSI GAGAL\nTIDAK BISA TERKONEKSI DENGAN SERVER\nPERIKSA KONEKSI INTERNET ANDA";

    // The server can't be reached while this runs, and answers again after it as it was.
    public static void TanpaServer(Action selama)
    {
        Server.Stop();
        try
        {
            selama();
        }
        finally
        {
            Server.Start(port);
        }
    }

    // The popup shows this text; it is then closed.
    public static void PopupTutup(string nama, string teks)
    {
        Tunggu(() => Popup(nama) == teks);
        Scenes.Object(nama + "Canvas").SetActive(false);
    }

    // A fresh server whose first hand at a table has this code: its seed is found by asking a
    // scratch server with the same seed for that hand.
    public static void Tangan(string kode)
    {
        for (int seed = 1; ; seed++)
        {
            server::GameServer.Server coba = Server;
            Server = new server::GameServer.Server(seed);
            string nama = Daftar(0);
            string hand = AESEncrypt.Decrypt(System.Text.Json.JsonDocument.Parse(Kirim("MasukMeja", "user", nama, "meja", "001"))
                .RootElement.GetProperty("Meja")[0].GetProperty("data").GetString());
            Server = coba;
            if (hand.Split(' ')[1] == kode)
            {
                ServerBaru(seed);
                return;
            }
        }
    }

    static int nomor;

    // A name no earlier test has registered.
    public static string NamaBaru()
    {
        return "pemain" + ++nomor;
    }

    // An account on the server with this deposit, set up as the server's own records would be.
    public static string Daftar(int deposit)
    {
        string nama = NamaBaru();
        Kirim("Registrasi", "username", nama, "password", "rahasia1", "nomerrekening", nama);
        Kirim("Pembukuan", "user", nama, "deposit", deposit.ToString());
        return nama;
    }

    public static string Kirim(string alamat, params string[] isi)
    {
        Dictionary<string, string> form = new Dictionary<string, string>();
        for (int i = 0; i < isi.Length; i += 2)
        {
            form[isi[i]] = AESEncrypt.Encrypt(isi[i + 1]);
        }
        return Server.Jawab(alamat, form);
    }

    // The player logs in through the login scene, and the game scene is up.
    public static void Masuk(string nama, string password = "rahasia1")
    {
        Mulai("Login");
        Isi("Login/username", nama);
        Isi("Login/password", password);
        Cari<LoginScript>().CekLogin();
        Tunggu(() => MenuPanel.instance != null && MenuPanel.instance.gameObject.activeInHierarchy || Popup("Peringatan") != null);
        Engine.Run(null, 0.5f);
        menu = MenuPanel.instance;
    }

    public static void Tunggu(Func<bool> sampai, float detik = 10f)
    {
        Assert.True(Engine.Run(sampai, detik), "timed out");
    }

    public static void Mulai(params string[] scenes)
    {
        Engine.Reset();
        Scenes.Register();
        MenuPanel.instance = null;
        foreach (string scene in scenes)
        {
            SceneManager.LoadScene(scene);
            Engine.Run(null, 0.1f);
        }
    }

    // The script as the example finds it.
    public static T Cari<T>() where T : Component
    {
        return (T)Scenes.Cari(typeof(T));
    }

    public static void Isi(string nama, string teks)
    {
        Scenes.Object(nama).GetComponent<InputField>().text = teks;
    }

    // The popup's text while its canvas shows, else null.
    public static string Popup(string nama)
    {
        return Scenes.Object(nama + "Canvas").activeSelf ? Scenes.Object(nama + "Text").GetComponent<TextMeshProUGUI>().text : null;
    }

    public static MenuPanel menu;
    public static string nama;

    // The player logs in, chooses the layout and opens a room.
    public static AllTable BukaRoom(string pemain, bool original, string room)
    {
        Masuk(pemain);
        if (original)
        {
            Cari<SelectGameTypeScript>().ChangeGamesOriginal();
        }
        else
        {
            Cari<SelectGameTypeScript>().ChangeGamesAllNew();
        }
        AllTable allTable = Cari<AllTable>();
        typeof(AllTable).GetMethod("ActivateWindowRoom" + room).Invoke(allTable, null);
        Tunggu(() => allTable.DetailTable.Count > 0 && allTable.DetailTable[0].gameObject.activeSelf);
        return allTable;
    }

    // A fresh player with this deposit sits at the first table of the room; the first hand there
    // has this code.
    public static void Duduk(string kode, bool original, string room = "10c", int deposit = 1000)
    {
        Tangan(kode);
        nama = Daftar(deposit);
        AllTable allTable = BukaRoom(nama, original, room);
        allTable.DetailTable[0].SelectMeja();
        Tunggu(() => menu.Meja.text != "");
        Engine.Run(null, 0.5f);
    }

    // A value the panel keeps to itself.
    public static object Lihat(string field)
    {
        return typeof(MenuPanel).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(menu);
    }

    // The seven cards of the table's row, a dimmed one in brackets.
    public static string Kartu(int dari = 1)
    {
        SpriteRenderer[] kartu = (SpriteRenderer[])Lihat("Kartu");
        return string.Join(" ", kartu.Skip(dari).Take(7).Select(k => k.sprite == null ? "--" : k.color.Equals(Color.white) ? k.sprite.name : "(" + k.sprite.name + ")"));
    }

    public static void Tekan(Button tombol, Action handler)
    {
        Tunggu(() => tombol.interactable && tombol.gameObject.activeInHierarchy);
        handler();
    }

    public static string Hand(int dari, int sampai)
    {
        string[] b = { menu.bSatu, menu.bDua, menu.bTiga, menu.bEmpat, menu.bLima, menu.bEnam, menu.bTujuh };
        return string.Join(" ", b.Select((k, i) => i + 1 >= dari && i + 1 <= sampai ? k : "--"));
    }

    public static void Bet()
    {
        Tekan(menu.TombolBetCollect, menu.bet);
    }
}
