// Stand-in for the game's server (not the real one): answers every request the client sends, from
// state kept in memory, over HTTP on 127.0.0.1. Values travel encrypted with the project's own
// AESEncrypt. What an operator does on the real server is typed on its console (Perintah).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace GameServer
{
    public class Server
    {
        class User
        {
            public Dictionary<string, string> Data;
            public int Deposit, Credit, Port;
            public Meja Meja;
            public string Snapshot, JawabPort, Jackpot;
            public bool Pesan;
            public Queue<string> Kiriman = new Queue<string>();
        }

        class Meja
        {
            public int Nomor;
            public string Room, Colok = "A", Data;
            public User User;
            public int Royal = 400, Lima = 200, Str = 100, Empat = 50;
            public string[] L;
            public List<string[]> Histori = new List<string[]>();
        }

        public static readonly string[] Rooms = { "10c", "20c", "50c", "x2", "x5", "x10", "x20" };
        const int MejaPerRoom = 10;

        readonly object kunci = new object();
        readonly Random random;
        readonly Dictionary<string, User> users = new Dictionary<string, User>();
        readonly Dictionary<int, Meja> meja = new Dictionary<int, Meja>();
        readonly List<string> pemenang = new List<string>();
        readonly List<string> pengumuman = new List<string>
        {
            "SELAMAT DATANG DI MEJA TUJUH KARTU",
            "JACKPOT ROYAL FLUSH MENANTI ANDA DI SETIAP MEJA",
            "DEPOSIT DAN PENARIKAN DILAYANI 24 JAM",
        };
        string pesanPertama = "SELAMAT DATANG\nSELAMAT BERMAIN DAN SEMOGA BERUNTUNG";
        int nomorPort;
        HttpListener listener;

        public Server(int seed)
        {
            random = new Random(seed);
            for (int r = 0; r < Rooms.Length; r++)
            {
                for (int i = 1; i <= MejaPerRoom; i++)
                {
                    Meja m = new Meja { Nomor = r * MejaPerRoom + i, Room = Rooms[r] };
                    m.L = Kartu.Dek.Take(52).OrderBy(k => random.Next()).Take(7).ToArray();
                    meja[m.Nomor] = m;
                }
            }
        }

        public void Start(int port)
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Task.Run(Layani);
        }

        public void Stop()
        {
            listener.Close();
        }

        async Task Layani()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                string badan = new StreamReader(context.Request.InputStream).ReadToEnd();
                Dictionary<string, string> form = new Dictionary<string, string>();
                foreach (string pasangan in badan.Split('&', StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] kv = pasangan.Split('=', 2);
                    form[WebUtility.UrlDecode(kv[0])] = WebUtility.UrlDecode(kv.Length > 1 ? kv[1] : "");
                }
                string jawab;
                try
                {
                    jawab = Jawab(context.Request.Url.AbsolutePath.Trim('/'), form);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(context.Request.Url.AbsolutePath + ": " + e.Message);
                    jawab = "Fail";
                }
                byte[] bytes = Encoding.UTF8.GetBytes(jawab);
                context.Response.ContentType = "text/plain; charset=utf-8";
                // No connection outlives its reply, so none is left open to a server that a test restarts.
                context.Response.KeepAlive = false;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        static string E(string text)
        {
            return AESEncrypt.Encrypt(text);
        }

        // The reply to one request: its address name and its form, values still encrypted.
        public string Jawab(string alamat, Dictionary<string, string> form)
        {
            Dictionary<string, string> f = form.ToDictionary(kv => kv.Key, kv => AESEncrypt.Decrypt(kv.Value));
            lock (kunci)
            {
                User user = f.TryGetValue("user", out string nama) && users.TryGetValue(nama, out User u) ? u : null;
                switch (alamat)
                {
                    case "Registrasi":
                        return Registrasi(f);
                    case "Login":
                        if (!users.TryGetValue(f["user"], out user) || user.Data["password"] != f["password"])
                        {
                            return "0";
                        }
                        user.Port = ++nomorPort;
                        return E(user.Deposit + ">" + user.Port);
                    case "Logout":
                        user.Port = 0;
                        return "Success";
                    case "PengumumanPertama":
                        return E(pesanPertama);
                    case "CekTanggal":
                        return E(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ">" + DateTime.Now.AddDays(-1).ToString("yyyyMMdd"));
                    case "Pengumuman":
                        return Pengumuman(int.Parse(f["NoPeng"]), int.Parse(f["NoWin"]));
                    case "CekPort":
                        string port = user.JawabPort ?? (f["port"] == user.Port.ToString() ? "1" : "0");
                        user.JawabPort = null;
                        return port;
                    case "CekPesan":
                        bool pesan = user.Pesan;
                        user.Pesan = false;
                        return pesan ? "1" : "0";
                    case "CekDeposit":
                        return E(user.Kiriman.Count > 0 ? "KIRIMAN>" + user.Kiriman.Dequeue() : "BELUMADAKIRIMAN");
                    case "Pembukuan":
                        user.Deposit = int.Parse(f["deposit"]);
                        return "Success";
                    case "AwalMain":
                        return user.Meja != null && user.Snapshot != null ? E(user.Snapshot) : "null";
                    case "PilihRoom":
                        return PilihRoom(f["room"]);
                    case "CekHistori":
                        return CekHistori(meja[int.Parse(f["meja"])]);
                    case "MasukMeja":
                        return MasukMeja(user, meja[int.Parse(f["meja"])]);
                    case "MasukTipe":
                        return "Success";
                    case "MasukKartu":
                        return MasukKartu(user, f);
                    case "UbahColok":
                        meja[int.Parse(f["meja"])].Colok = f["colok"];
                        return "Success";
                    case "Step":
                    case "Step2":
                        return E(Kartu.Bagi(random));
                    case "Refresh":
                    case "RefreshWin":
                        return Refresh(user, f, alamat == "RefreshWin");
                    case "AkhirBigSmall":
                        meja[int.Parse(f["meja"])].L = Enumerable.Range(1, 7).Select(i => f["l" + i]).ToArray();
                        return "Success";
                    case "KeluarMeja":
                        Meja m = meja[int.Parse(f["meja"])];
                        if (user.Meja != m)
                        {
                            return "Fail";
                        }
                        Simpan(user, f);
                        m.User = null;
                        user.Meja = null;
                        user.Snapshot = null;
                        return "Success";
                    case "Gantung":
                        Simpan(user, f);
                        user.Port = 0;
                        return "Success";
                }
                return "Fail";
            }
        }

        string Registrasi(Dictionary<string, string> f)
        {
            if (users.ContainsKey(f["username"]))
            {
                return "2";
            }
            if (users.Values.Any(u => u.Data["nomerrekening"] == f["nomerrekening"]))
            {
                return "3";
            }
            users[f["username"]] = new User { Data = f };
            return "1";
        }

        // Winners come first in the ticker, then the announcements in turn.
        string Pengumuman(int p, int w)
        {
            if (w < pemenang.Count)
            {
                return E(p + "#" + (w + 1) + "#" + pemenang[w]);
            }
            return E((p + 1) + "#" + w + "#" + pengumuman[p % pengumuman.Count]);
        }

        string PilihRoom(string room)
        {
            var daftar = meja.Values.Where(m => m.Room == room).Select(m => new Dictionary<string, string>
            {
                ["meja"] = E(m.Nomor.ToString()),
                ["username"] = E(m.User == null ? "null" : m.User.Data["username"]),
                ["royalflush"] = E(m.Royal.ToString()),
                ["fiveking"] = E(m.Lima.ToString()),
                ["strflush"] = E(m.Str.ToString()),
                ["fourking"] = E(m.Empat.ToString()),
                // The last rounds, newest first; "/" stands for a table without rounds.
                ["histori"] = E(m.Histori.Count == 0 ? "/ " : string.Concat(m.Histori.Take(10).Select(h => h[0] + " "))),
            });
            return JsonSerializer.Serialize(new { meja = daftar });
        }

        string CekHistori(Meja m)
        {
            Func<int, string> kolom = i => E(string.Concat(m.Histori.Select(h => h[i] + " ")));
            var histori = new Dictionary<string, string>
            {
                ["histori"] = kolom(0), ["data"] = kolom(1), ["tutup"] = kolom(2), ["nama"] = kolom(3),
                ["win"] = kolom(4), ["tanggal"] = kolom(5), ["waktu"] = kolom(6),
            };
            return JsonSerializer.Serialize(new { histori = new[] { histori } });
        }

        string MasukMeja(User user, Meja m)
        {
            string dipakai = m.User != null && m.User != user ? m.User.Data["username"] : "";
            if (dipakai == "")
            {
                if (user.Meja != null && user.Meja != m)
                {
                    user.Meja.User = null;
                }
                user.Meja = m;
                user.Snapshot = null;
                m.User = user;
                m.Data = Kartu.Bagi(random);
            }
            Dictionary<string, string> isi = new Dictionary<string, string>
            {
                ["meja"] = E(m.Nomor.ToString()), ["user"] = E(dipakai), ["colok"] = E(m.Colok),
                ["royalflush"] = E(m.Royal.ToString()), ["fiveking"] = E(m.Lima.ToString()),
                ["strflush"] = E(m.Str.ToString()), ["fourking"] = E(m.Empat.ToString()), ["data"] = E(m.Data ?? ""),
            };
            for (int i = 0; i < 7; i++)
            {
                isi["l" + (i + 1)] = E(m.L[i]);
            }
            return JsonSerializer.Serialize(new { Meja = new[] { isi } });
        }

        static readonly string[] Snapshot = { "meja", "colok", "credit", "bet1", "bet2", "bet3", "bet4", "bnsroyal", "bns5",
            "bnsstr", "bns4", "bnsfull", "royalflush", "akindof5", "strflush", "akindof4", "fullhouse", "flush", "straight",
            "akindof3", "pair2", "acepair", "deposit", "play", "data", "mouse", "klik", "coin", "kali", "bet", "jp" };

        string MasukKartu(User user, Dictionary<string, string> f)
        {
            Meja m = meja[int.Parse(f["meja"])];
            if (user.Meja == m)
            {
                user.Snapshot = string.Join(">", Snapshot.Select(k => f[k]));
                m.Data = f["data"];
                m.Colok = f["colok"];
                Bonus(m, f);
            }
            return "Success";
        }

        static void Bonus(Meja m, Dictionary<string, string> f)
        {
            m.Royal = int.Parse(f["bnsroyal"]);
            m.Lima = int.Parse(f["bns5"]);
            m.Str = int.Parse(f["bnsstr"]);
            m.Empat = int.Parse(f["bns4"]);
        }

        static void Simpan(User user, Dictionary<string, string> f)
        {
            user.Deposit = int.Parse(f["deposit"]);
            user.Credit = int.Parse(f["credit"]);
        }

        // A round ends: the balances are stored, the round goes into the table's history, and the
        // next hand is dealt, or the jackpot hand the operator queued.
        string Refresh(User user, Dictionary<string, string> f, bool menang)
        {
            Meja m = meja[int.Parse(f["meja"])];
            Simpan(user, f);
            Bonus(m, f);
            string[] hand = (m.Data ?? Kartu.Bagi(random)).Split(' ');
            string win = menang ? f["coinmenang"] : f["win"];
            string kode = menang ? f["status"] : int.Parse(win) > 0 ? hand[hand.Length - 2].Replace("NJ", "") : "/";
            if (menang)
            {
                pemenang.Add(f["keterangan"].Replace(" # ", " "));
            }
            m.Histori.Insert(0, new[]
            {
                kode, menang ? f["data"] : hand[0], menang ? f["tutup"] : hand[hand.Length - 1], user.Data["username"].Replace(" ", "+"),
                win, DateTime.Now.ToString("(dd/MM/yyyy)HH:mm"), DateTime.Now.ToString("HH:mm"),
            });
            if (user.Jackpot != null)
            {
                m.Data = Kartu.Jackpot(random, user.Jackpot);
                string jawab = "KIRIMAN>" + m.Data + ">" + user.Jackpot;
                user.Jackpot = null;
                return E(jawab);
            }
            m.Data = Kartu.Bagi(random);
            return E("KARTU>" + m.Data);
        }

        // The operator's console.
        public string Perintah(string baris)
        {
            string[] p = baris.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (p.Length == 0)
            {
                return "";
            }
            lock (kunci)
            {
                string nama = p.Length > 1 ? p[p[0] == "transfer" && p.Length > 2 ? 2 : 1] : "";
                users.TryGetValue(nama, out User user);
                if (user == null && p.Length > 1)
                {
                    return "no user '" + nama + "'";
                }
                switch (user == null ? "" : p[0])
                {
                    case "deposit" when p.Length == 3 && int.TryParse(p[2], out _):
                        user.Kiriman.Enqueue(p[2] + ">tidak ada");
                        return "deposit " + p[2] + " queued for " + nama;
                    case "cashback" when p.Length == 3 && int.TryParse(p[2], out _):
                        user.Kiriman.Enqueue(p[2] + ">CB");
                        return "cashback " + p[2] + " queued for " + nama;
                    case "transfer" when p.Length == 4 && int.TryParse(p[3], out _):
                        user.Kiriman.Enqueue(p[3] + ">" + p[1]);
                        return "transfer " + p[3] + " from " + p[1] + " queued for " + nama;
                    case "pesan" when p.Length == 2:
                        user.Pesan = true;
                        return "message flagged for " + nama;
                    case "jackpot" when p.Length == 3:
                        user.Jackpot = p[2];
                        return "jackpot hand " + p[2] + " queued for " + nama + "'s next round";
                    case "port" when p.Length == 3 && (p[2] == "TUTUP" || p[2] == "0"):
                        user.JawabPort = p[2];
                        return "CekPort answers " + p[2] + " to " + nama;
                }
            }
            return "commands:\n"
                + "  deposit <user> <amount>         top-up, or a correction when negative\n"
                + "  cashback <user> <amount>\n"
                + "  transfer <from> <user> <amount>\n"
                + "  pesan <user>                    flag a message\n"
                + "  jackpot <user> <code>           J4K JSTRF J5K JRF RF+4K 5K1J 5K+4K STRF+4K 4K+4K\n"
                + "  port <user> TUTUP|0             CekPort's next answer";
        }
    }
}
