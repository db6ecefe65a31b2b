// The start: does the host's part that Unity does for the game, on the engine stand-in. It loads
// the login scene, runs the frame loop and takes typed commands; each popup is printed as it opens.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Main loads the login scene and reads commands. Perintah reaches scripts by type and index
/// through Scenes and calls their fields and public handlers by reflection. Tunggu runs game time,
/// and Lihat prints each popup as it opens.
/// </summary>
public static class Program
{
    /// <summary>
    /// Printed once at start, and again for any unknown command word.
    /// </summary>
    const string Bantuan = @"commands:
  set <Script>.<field> <text>      type into an input field, e.g. set LoginScript.username budi
  pick <Script>.<field> <option>   choose a dropdown option, e.g. pick RegistrasiLoginScript.bank BCA
  press <Script>[i].<Method> [n]   press a button: call a script's public handler, e.g. press MenuPanel.bet
  wait <seconds>                   let game time pass
  show <Script>[i]                 the labels and cards a script shows, e.g. show TableDetail[2]
  quit                             close the app";

    /// <summary>
    /// Canvases already printed while they stay open. Lihat removes a popup canvas once it is
    /// inactive, so its next opening prints again. ChatCanvas is added but never removed, so it
    /// prints only the first time that object is seen active.
    /// </summary>
    static readonly HashSet<GameObject> dilihat = new HashSet<GameObject>();

    public static void Main()
    {
        // Each logged error prints as its type name in brackets followed by its message.
        Engine.Log = e => Console.WriteLine("[" + e.GetType().Name + "] " + e.Message);
        Scenes.Register();
        SceneManager.LoadScene("Login");
        // The login scene gets a first stretch of frames, and any popup it opens prints before the
        // help text.
        Tunggu(0.1f);
        Console.WriteLine(Bantuan);
        string baris;
        // The loop ends when the app has closed or when standard input ends, since ReadLine then
        // returns null.
        while (!Engine.Ended && (baris = Console.ReadLine()) != null)
        {
            try
            {
                Perintah(baris.Trim());
            }
            catch (Exception e)
            {
                // A failing command prints its message and the loop goes on. The inner exception
                // comes first because a handler called through MethodInfo.Invoke throws wrapped in
                // a TargetInvocationException.
                Console.WriteLine((e.InnerException ?? e).Message);
            }
        }
        if (Engine.Ended)
        {
            Console.WriteLine("(the app has closed)");
        }
    }

    static void Perintah(string baris)
    {
        // At most three parts, so the text after the field keeps its spaces: "set
        // LoginScript.username budi santo" gives "budi santo" as sisa.
        string[] p = baris.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        string kata = p.Length > 0 ? p[0] : "";
        string arg = p.Length > 1 ? p[1] : "";
        string sisa = p.Length > 2 ? p[2] : "";
        switch (kata)
        {
            case "":
                return;
            case "set":
                ((InputField)Field(arg)).text = sisa;
                break;
            case "pick":
                Dropdown d = (Dropdown)Field(arg);
                // Options are matched by exact, case-sensitive text, and no match gives -1.
                d.value = d.options.FindIndex(o => o.text == sisa);
                break;
            case "press":
                // The last dot splits script from member, so the script part may carry an index
                // such as [2]. With no dot, Substring throws and the loop prints the error.
                int titik = arg.LastIndexOf('.');
                Component c = Komponen(arg.Substring(0, titik));
                MethodInfo m = c.GetType().GetMethod(arg.Substring(titik + 1), BindingFlags.Public | BindingFlags.Instance)
                    ?? throw new ArgumentException("no handler " + arg);
                // A handler with no known button is called without the pressability check.
                Button tombol = Scenes.Tombol(c, m.Name);
                // The handler runs only when a click could reach it: the button's object is active
                // in the hierarchy, and the button is enabled and interactable.
                if (tombol != null && !(tombol.gameObject.activeInHierarchy && tombol.enabled && tombol.interactable))
                {
                    Console.WriteLine("(" + tombol.name + " can't be pressed now)");
                    break;
                }
                // A handler with one parameter gets the third word as an int, as in "press
                // MenuPanel.bet 2". Handlers with no parameter get null arguments.
                m.Invoke(c, m.GetParameters().Length == 1 ? new object[] { int.Parse(sisa) } : null);
                // Tunggu calls Lihat before running any frames, so a popup the handler opened
                // prints at once.
                Tunggu(0f);
                break;
            case "wait":
                // The invariant culture makes "0.5" parse with a dot whatever the machine's
                // locale.
                Tunggu(float.Parse(arg, System.Globalization.CultureInfo.InvariantCulture));
                break;
            case "show":
                Tampil(Komponen(arg));
                break;
            case "quit":
                Application.Quit();
                // Runs 30 seconds of game time after the quit request, before the loop checks
                // Engine.Ended again.
                Tunggu(30f);
                break;
            default:
                Console.WriteLine(Bantuan);
                break;
        }
    }

    // Runs the frames; a popup that opens is printed, and closed as the player presses its OK.
    static void Tunggu(float detik)
    {
        Lihat();
        Engine.Run(Lihat, detik);
    }

    static bool Lihat()
    {
        // The first time each popup canvas is seen open, its text prints and the canvas is hidden,
        // as if its OK had been pressed. PesanPertama is printed but left open.
        foreach (string nama in new[] { "Peringatan", "PeringatanPlay", "PeringatanCashBack", "PesanPertama" })
        {
            GameObject canvas = Scenes.Find(nama + "Canvas");
            // HashSet.Add returns false for a canvas already printed, so an open canvas prints
            // once.
            if (canvas != null && canvas.activeSelf && dilihat.Add(canvas))
            {
                Console.WriteLine("[" + nama + "] " + Teks(Scenes.Find(nama + "Text").GetComponent<TextMeshProUGUI>().text));
                if (nama != "PesanPertama")
                {
                    canvas.SetActive(false);
                }
            }
            else if (canvas != null && !canvas.activeSelf)
            {
                dilihat.Remove(canvas);
            }
        }
        GameObject chat = Scenes.Find("ChatCanvas");
        if (chat != null && chat.activeSelf && dilihat.Add(chat))
        {
            Console.WriteLine("[ChatCanvas] a message is waiting");
        }
        // Always false.
        return false;
    }

    static string Teks(string teks)
    {
        // Drops anything between angle brackets, such as TMP rich-text tags, and joins lines:
        // "<b>WIN</b>\n100" becomes "WIN / 100".
        return Regex.Replace(teks, "<[^>]*>", "").Replace("\n", " / ");
    }

    // The script written as Name or Name[i].
    static Component Komponen(string nama)
    {
        Match m = Regex.Match(nama, @"^(\w+)(?:\[(\d+)\])?$");
        // The bare class name is looked up as a full type name in MenuPanel's assembly.
        Type type = typeof(MenuPanel).Assembly.GetType(m.Groups[1].Value) ?? throw new ArgumentException("no script " + nama);
        // With no [i], the first candidate is taken.
        int i = m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 0;
        return Scenes.Cari(type, i) ?? throw new ArgumentException("no " + nama + " in this scene");
    }

    static object Field(string nama)
    {
        int titik = nama.LastIndexOf('.');
        Component c = Komponen(nama.Substring(0, titik));
        // Private fields are read too, as serialized references often are. An unknown field name
        // makes GetField return null, and the call then throws.
        return c.GetType().GetField(nama.Substring(titik + 1), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(c);
    }

    // What the player sees of a script: its shown labels, images and cards (a dimmed card in
    // brackets), and its public values.
    static void Tampil(Component c)
    {
        // Walks from the script's class up to MonoBehaviour. DeclaredOnly lists each field once,
        // the derived class's fields first.
        for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
        {
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                string isi = Isi(f.GetValue(c), f.IsPublic);
                if (isi != null)
                {
                    Console.WriteLine("  " + f.Name + ": " + isi);
                }
            }
        }
    }

    static string Isi(object nilai, bool publik)
    {
        switch (nilai)
        {
            // Strings show only when public.
            case string s when publik:
                return s;
            // A TMP label needs an active object and non-empty text. A legacy Text needs only an
            // active object.
            case TMP_Text t when t.gameObject.activeInHierarchy && t.text != "":
                return Teks(t.text);
            case Text t when t.gameObject.activeInHierarchy:
                return Teks(t.text);
            case InputField i:
                return i.text;
            // An image shows only when active and holding a sprite.
            case Image i when i.gameObject.activeInHierarchy && i.sprite != null:
                return Kartu(i.sprite, i.color);
            case AudioSource a when a.clip != null:
                return a.clip.name + (a.isPlaying ? " (playing)" : "");
            // Card arrays show every element, active or not, with "--" for a missing sprite.
            case SpriteRenderer[] kartu:
                return string.Join(" ", kartu.Select(k => Kartu(k.sprite, k.color)));
            case Image[] kartu:
                return string.Join(" ", kartu.Select(k => Kartu(k.sprite, k.color)));
        }
        return null;
    }

    static string Kartu(Sprite sprite, Color warna)
    {
        string nama = sprite == null ? "--" : sprite.name;
        // Only exact white prints the bare name. Any other tint, such as gray on "cA", prints
        // "(cA)" as dimmed.
        return warna.Equals(Color.white) ? nama : "(" + nama + ")";
    }
}
