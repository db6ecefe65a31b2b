// The host's part of the scenes, which Unity would load from its scene files: the login and game
// scenes built on the engine stand-in, their serialized references filled by name, one object per
// name. Art is blank placeholders named after what they show.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Builds the two scenes in code. Each builder starts a fresh name table, and Object makes one
/// GameObject per name. Wire then fills each script's serialized fields by reflection, so two
/// fields that resolve to the same name share one object.
/// </summary>
public static class Scenes
{
    // Labels and buttons that two scripts name differently are one object in the scene.
    static readonly Dictionary<string, string> SamaDengan = new Dictionary<string, string>
    {
        ["AngkaBet1"] = "BetSatu", ["AngkaBet2"] = "BetDua", ["AngkaBet3"] = "BetTiga", ["AngkaBet4"] = "BetEmpat",
        ["NilaiBonus5ofKind"] = "NilaiBonus5ofAKing", ["NilaiBonus4ofKind"] = "NilaiBonus4ofAKing",
        ["NilaiFiveOfKind"] = "NilaiAKingOf5", ["NilaiFourOfKind"] = "NilaiAKingOf4", ["NilaiThreeOfKind"] = "NilaiAKingOf3",
        ["NilaiTwoPairs"] = "NilaiPair2", ["Deposit"] = "AngkaDeposit", ["TombolBet"] = "TombolBetCollect",
        ["TombolBig"] = "TombolBigSmallBig", ["TombolSmall"] = "TombolBigSmallSmall", ["TombolTakeExit"] = "TombolBigSmallExit",
        ["LogoAfterLogin"] = "BackgroundLogoPlay", ["LogoPlay"] = "BackgroundLogoPlay",
        ["BackgroundHitamAfterLogin"] = "BackgroundLoginHitam",
    };

    // Each array is as long as the code indexes it (card design 0, two card rows of seven).
    static readonly Dictionary<string, int> Panjang = new Dictionary<string, int>
    {
        ["Kartu"] = 15, ["kartu"] = 7, ["club"] = 13, ["diamond"] = 13, ["heart"] = 13, ["spade"] = 13,
        ["tutup"] = 1, ["joker"] = 2, ["RoomMejaSprites"] = 7, ["BackgroundHasilPlaySprites"] = 38,
        ["GambarBackground"] = 4, ["ImageTombolBetSprites"] = 2, ["JPSprites"] = 2,
        ["TombolColokSprites"] = 2, ["TombolBigSmallSprites"] = 2, ["TombolTakeExitSprites"] = 2,
    };

    // The buttons whose onClick calls these handlers.
    static readonly Dictionary<string, string> OnClick = new Dictionary<string, string>
    {
        ["ChangeGamesOriginal"] = "TombolOriginal", ["ChangeGamesAllNew"] = "TombolAllNew",
        ["ActivateWindowRoom10c"] = "TombolRoom10c", ["ActivateWindowRoom20c"] = "TombolRoom20c",
        ["ActivateWindowRoom50c"] = "TombolRoom50c", ["ActivateWindowRoomx2"] = "TombolRoomx2",
        ["ActivateWindowRoomx5"] = "TombolRoomx5", ["ActivateWindowRoomx10"] = "TombolRoomx10",
        ["ActivateWindowRoomx20"] = "TombolRoomx20", ["UbahColok"] = "TombolColok", ["bet"] = "TombolBetCollect",
        ["deal"] = "TombolDeal", ["MulaiBigSmall"] = "TombolBigSmall", ["TombolBigSmall_Big"] = "TombolBigSmallBig",
        ["TombolBigSmall_Small"] = "TombolBigSmallSmall", ["ExitBigSmall"] = "TombolBigSmallExit",
        ["CoinPlus"] = "TombolCoinPlus", ["CoinMinus"] = "TombolCoinMinus", ["KeluarMeja"] = "TombolHome",
        ["MenuSampingGantung"] = "TombolGantung",
    };

    /// <summary>
    /// NamaKe indexes this by i % 13: 0 gives "0", 1 gives "A", 2 to 9 their digit, and 10 to 12
    /// give J, Q and K.
    /// </summary>
    const string Angka = "0A23456789JQK";

    /// <summary>
    /// Maps a name to its object in the current scene. Sprites and clips sit under a "sprite:"
    /// prefix, so they never clash with a GameObject of the same name.
    /// </summary>
    static Dictionary<string, Object> objects = new Dictionary<string, Object>();
    /// <summary>
    /// When set, new objects become its children. Prefab and the history build set it around their
    /// Wire call and reset it to null afterwards.
    /// </summary>
    static Transform parent;

    /// <summary>
    /// Ties the scene names that Program and LoginScript load to their builders.
    /// </summary>
    public static void Register()
    {
        Engine.RegisterScene("Login", Login);
        Engine.RegisterScene("Game", Game);
    }

    static void Login()
    {
        // A fresh table, so Find no longer reaches the previous scene's objects.
        objects = new Dictionary<string, Object>();
        GameObject global = Object("DataGlobal");
        // The AudioSource is set first, so Wire skips that non-null field and fills only the
        // clips. PilihanBackground goes from null to "" in Wire, then to "OR".
        Wire(Set(global.AddComponent<DataGlobal>(), ("audioSource", global.AddComponent<AudioSource>())), "").PilihanBackground = "OR";
        // Prefixes keep the two forms apart: LoginScript's username wires to "Login/username", the
        // registration one to "Registrasi/username".
        Build<LoginScript>("Login", "Login/");
        Build<RegistrasiLoginScript>("RegistrasiLogin", "Registrasi/");
        Popup<Peringatan>();
        // Options are added in this fixed order, and pick matches them by text. The call follows
        // the registration script's build in both scenes.
        Bank();
    }

    static void Game()
    {
        objects = new Dictionary<string, Object>();
        Build<MenuPanel>("MenuPanel", "");
        Build<SelectGameTypeScript>("SelectGameType", "");

        GameObject lobby = Object("AllTable");
        // The lobby starts hidden.
        lobby.SetActive(false);
        Transform area = Child("AllTable/tableArea", lobby);
        GameObject row = Prefab<TableDetail>("TableRow");
        // Set fills these three fields before Wire runs, so Wire leaves them alone.
        AllTable allTable = Set(lobby.AddComponent<AllTable>(), ("WindowToActivate", lobby), ("tableToSpawn", row), ("tableArea", area));
        Wire(allTable, "");

        GameObject history = Object("HistoryDetail");
        GameObject window = Child("HistoryDetail/WindowToActivate", history).gameObject;
        window.SetActive(false);
        area = Child("HistoryDetail/tableArea", window);
        row = Prefab<TableHistory>("HistoryRow");
        // The row gets its own Button, which Tombol returns for any TableHistory.
        row.AddComponent<Image>();
        row.AddComponent<Button>();
        // Objects that Wire creates for HistoryDetail go under the hidden window, so they hide
        // with it.
        parent = window.transform;
        Wire(Set(history.AddComponent<HistoryDetail>(), ("WindowToActivate", window), ("tableToSpawn", row), ("tableArea", area)), "HistoryDetail/");
        // Reset so later objects are top-level.
        parent = null;

        Build<RegistrasiScript>("Registrasi", "Registrasi/");
        Bank();
        Popup<PeringatanPlay>();
        Popup<PeringatanCashBack>();

        // What the game scene shows before anything is played.
        foreach (string nama in new[] { "AngkaCredit", "BetSatu", "BetDua", "BetTiga", "BetEmpat", "HasilWin", "NilaiBonus",
            "NilaiBonusRoyalFlush", "NilaiBonus5ofAKing", "NilaiBonusStraightFlush", "NilaiBonus4ofAKing", "NilaiBonusFullHouse",
            "NilaiRoyalFlush", "NilaiAKingOf5", "NilaiStraightFlush", "NilaiAKingOf4", "NilaiFullHouse", "NilaiFlush",
            "NilaiStraight", "NilaiAKingOf3", "NilaiPair2", "NilaiAcePair" })
        {
            // Names here are the resolved ones: a script's AngkaBet1 field shows as BetSatu.
            Text(nama, "0");
        }
        Text("AngkaFull", "A");
        Text("RoyalFlush", "ROYAL FLUSH");
        Text("FiveOfKind", "5 OF A KIND");
        Text("StraightFlush", "STR FLUSH");
        Text("FourOfKind", "4 OF A KIND");
        Text("FullHouse", "FULLHOUSE");
        Text("Flush", "F L U S H");
        Text("Straight", "STRAIGHT");
        Text("ThreeOfKind", "3 OF A KIND");
        Text("TwoPairs", "2 PAIRS 10");
        Text("AcePair", "ACE PAIR");
        // The text becomes a child before its canvas is hidden, so the text hides with it.
        Child("PesanPertamaText", Object("PesanPertamaCanvas"));
        foreach (string nama in new[] { "PesanPertamaCanvas", "ChatCanvas", "loading", "Registrasi/loading", "loadingHujanUang",
            "CanvasJackpot", "JPRoyalFlush", "JP5ofAKing", "JPSTRFlush", "JP4ofAKing", "JPFullHouse", "JPFlush", "JPStraight",
            "JP3ofAKing", "JP2Pairs", "JPAcePair", "BackgroundRoyalFlush", "BackgroundFiveOfKind", "BackgroundStraightFlush",
            "BackgroundFourOfKind", "BackgroundFullHouse", "BackgroundFlush", "BackgroundStraight", "BackgroundThreeOfKind",
            "BackgroundTwoPairs", "BackgroundAcePair", "JP", "NilaiBonus", "BackgroundNilaiBonus", "HasilWin",
            "TombolBigSmallExit", "TombolBigSmallBig", "TombolBigSmallSmall", "TombolCoinPlus", "TombolCoinMinus", "Credit",
            "AngkaCredit" })
        {
            // Hidden at start. Object creates any name not made yet.
            Object(nama).SetActive(false);
        }
    }

    static T Build<T>(string nama, string awalan) where T : MonoBehaviour
    {
        GameObject go = Object(nama);
        // Reuses a component that Wire already added to this object through an earlier field
        // reference.
        T c = go.GetComponent<T>() ?? go.AddComponent<T>();
        Wire(c, awalan);
        return c;
    }

    // A popup: its canvas starts hidden and holds the popup's text.
    static void Popup<T>() where T : MonoBehaviour
    {
        // Names follow the type: Peringatan gives PeringatanCanvas and PeringatanText, the same
        // names the popup's fields and Lihat use.
        string nama = typeof(T).Name;
        Build<T>(nama, "");
        Child(nama + "Text", Object(nama + "Canvas"));
        Object(nama + "Canvas").SetActive(false);
    }

    // The button that calls this handler of the script, if one does.
    public static Button Tombol(Component script, string handler)
    {
        // History rows are pressed through their own Button, not through OnClick.
        if (script is TableHistory)
        {
            return script.GetComponent<Button>();
        }
        // A handler missing from OnClick gives null.
        return OnClick.TryGetValue(handler, out string nama) ? Find(nama)?.GetComponent<Button>() : null;
    }

    // The i-th script of this type on an active object, or on an inactive one when none is
    // active; null when there is none.
    public static Component Cari(Type type, int i = 0)
    {
        // Built per call, because the type is known only at run time.
        MethodInfo get = typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(type);
        List<Component> semua = Engine.Objects.Select(g => (Component)get.Invoke(g, null)).Where(c => c != null).ToList();
        List<Component> aktif = semua.Where(c => c.gameObject.activeInHierarchy).ToList();
        // With two active TableDetail rows, [0] and [1] reach the rows and the inactive prefab is
        // not counted. With no active rows, [0] is the prefab.
        List<Component> pilihan = aktif.Count > 0 ? aktif : semua;
        return i < pilihan.Count ? pilihan[i] : null;
    }

    // An object of the current scene, or null.
    public static GameObject Find(string nama)
    {
        // "as" gives null for sprite and clip entries.
        return objects.TryGetValue(nama, out Object o) ? o as GameObject : null;
    }

    // A prefab stays out of play until it is cloned: its root is inactive and its parts are its
    // children.
    static GameObject Prefab<T>(string nama) where T : MonoBehaviour
    {
        GameObject root = Object(nama);
        // The root is inactive, so its script and parts stay out of play.
        root.SetActive(false);
        parent = root.transform;
        // The name prefix keeps a part apart from a scene object whose field has the same name.
        Wire(root.AddComponent<T>(), nama + "/");
        parent = null;
        return root;
    }

    static void Bank()
    {
        Dropdown bank = Object("Registrasi/bank").GetComponent<Dropdown>();
        foreach (string nama in new[] { "BCA", "MANDIRI", "BRI", "MAYBANK", "PERMATA", "NIAGA", "BNI", "DANAMON", "LAINNYA" })
        {
            bank.options.Add(new Dropdown.OptionData(nama));
        }
    }

    static void Text(string nama, string isi)
    {
        Object(nama).GetComponent<TextMeshProUGUI>().text = isi;
    }

    static Transform Child(string nama, GameObject induk)
    {
        // Reparents even an object that already exists.
        Transform t = Object(nama).transform;
        t.parent = induk.transform;
        return t;
    }

    public static GameObject Object(string nama)
    {
        // Only the first request creates the object, under parent if set. Later requests return
        // the same object wherever it sits.
        if (!objects.TryGetValue(nama, out Object o))
        {
            GameObject go = new GameObject(nama);
            if (parent != null)
            {
                go.transform.parent = parent;
            }
            objects[nama] = o = go;
        }
        return (GameObject)o;
    }

    static T Set<T>(T c, params (string field, object value)[] nilai) where T : Component
    {
        foreach ((string field, object value) in nilai)
        {
            c.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(c, value);
        }
        return c;
    }

    // Fills the serialized fields the scene file would: references by name, empty strings, lists
    // and serializable classes.
    static T Wire<T>(T c, string awalan) where T : Component
    {
        for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
        {
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                // Fields neither public nor marked SerializeField are skipped. So is anything
                // already non-null: values set by Set, initializers such as PilihanTipeGame = "",
                // and every value type, since its boxed value is never null.
                if (!(f.IsPublic || f.IsDefined(typeof(SerializeField), false)) || f.GetValue(c) != null)
                {
                    continue;
                }
                Type type = f.FieldType;
                // The name is the prefix plus the alias or the field name. TombolBet resolves to
                // "TombolBetCollect", the button OnClick gives for "bet", so pressing
                // MenuPanel.bet checks that object.
                string nama = awalan + (SamaDengan.TryGetValue(f.Name, out string sama) ? sama : f.Name);
                if (type == typeof(string))
                {
                    f.SetValue(c, "");
                }
                else if (type.IsArray && typeof(Object).IsAssignableFrom(type.GetElementType()))
                {
                    // The length comes from Panjang under the field's own name. An array field not
                    // listed there throws KeyNotFoundException and stops the build.
                    Array a = Array.CreateInstance(type.GetElementType(), Panjang[f.Name]);
                    for (int i = 0; i < a.Length; i++)
                    {
                        // With an empty prefix, RoomMejaSprites[0] to [6] become seven separately
                        // named sprites.
                        a.SetValue(Get(NamaKe(nama, f.Name, i), type.GetElementType()), i);
                    }
                    f.SetValue(c, a);
                }
                else if (typeof(Object).IsAssignableFrom(type))
                {
                    f.SetValue(c, Get(nama, type));
                }
                else if (typeof(IList).IsAssignableFrom(type) || type.IsDefined(typeof(SerializableAttribute), false))
                {
                    // Lists and [Serializable] classes get a fresh instance from their
                    // parameterless constructor.
                    f.SetValue(c, Activator.CreateInstance(type));
                }
            }
        }
        return c;
    }

    // Card sprites are named as the protocol writes the card: club[1] is "cA", club[0] is "c0".
    static string NamaKe(string nama, string field, int i)
    {
        switch (field)
        {
            case "club":
            case "diamond":
            case "heart":
            case "spade":
                // Uses the field's first letter and ignores the prefix: heart at 12 gives "hK", at
                // 0 gives "h0". A card sprite is thus one object across all scripts.
                return field.Substring(0, 1) + Angka[i % 13];
            case "joker":
                // Even indexes give "jB", odd ones "jR".
                return i % 2 == 0 ? "jB" : "jR";
            case "tutup":
                return "tutup";
        }
        // Other arrays keep the prefixed or aliased name, as in "Kartu[3]".
        return nama + "[" + i + "]";
    }

    static Object Get(string nama, Type type)
    {
        if (type == typeof(Sprite) || type == typeof(AudioClip))
        {
            // Created once per name, so every field naming "cA" holds the same sprite, whose name
            // Program prints.
            if (!objects.TryGetValue("sprite:" + nama, out Object art))
            {
                art = (Object)Activator.CreateInstance(type);
                art.name = nama;
                objects["sprite:" + nama] = art;
            }
            return art;
        }
        GameObject go = Object(nama);
        if (type == typeof(GameObject))
        {
            return go;
        }
        if (type == typeof(Button) && go.GetComponent<Image>() == null)
        {
            // A button is drawn by its Image.
            go.AddComponent<Image>();
        }
        object[] none = new object[0];
        // An existing component of the type is reused and otherwise added, so scripts referring to
        // one object share its component.
        return (Object)(typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(type).Invoke(go, none)
            ?? typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, none));
    }
}
