// Stand-in for the game's server (not the real one): the hands it deals. Seven distinct cards of
// 52 and two jokers, the best five of them scored with the jokers wild.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
    public static class Kartu
    {
        public const string Rank = "A234567890JQK";
        public const string Suit = "cdhs";
        public static readonly string[] Dek = Suit.SelectMany(s => Rank.Select(r => s + "" + r)).Concat(new[] { "jB", "jR" }).ToArray();

        // The hand codes, best first, as the client reads them.
        static readonly string[] Kode = { "X", "1P", "2P", "3K", "S", "F", "FH", "4K", "STRF", "5K", "RF" };

        // "C H T": the seven cards, the code of the best five, the positions of the two left out.
        public static string Bagi(Random random)
        {
            return Nilai(Acak(random, new List<string>()));
        }

        // A hand the operator queues with a jackpot code. The J codes come with a small win, which
        // starts the client's jackpot ladder; the others with the hand they name.
        public static string Jackpot(Random random, string kode)
        {
            string suit = Suit[random.Next(4)].ToString();
            string rank = Rank[random.Next(13)].ToString();
            List<string> awal = new List<string>();
            string paksa = null;
            switch (kode)
            {
                case "RF+4K":
                    awal.AddRange("0JQKA".Select(r => suit + r));
                    paksa = "RF4K";
                    break;
                case "STRF+4K":
                    int mulai = random.Next(1, 9);
                    awal.AddRange(Enumerable.Range(mulai, 5).Select(i => suit + Rank[i]));
                    paksa = "STRF4K";
                    break;
                case "5K+4K":
                case "5K1J":
                    awal.AddRange(Suit.Select(s => s + rank));
                    awal.Add("jR");
                    paksa = kode == "5K1J" ? "5K" : "5K4K";
                    break;
                case "4K+4K":
                    awal.AddRange(Suit.Select(s => s + rank));
                    paksa = "4K4K";
                    break;
                default:
                    string hand;
                    int nilai;
                    do
                    {
                        hand = Bagi(random);
                        nilai = Array.IndexOf(Kode, hand.Split(' ')[1].Replace("NJ", ""));
                    } while (nilai < 1 || nilai > 6);
                    return hand;
            }
            string[] bagian = Nilai(Acak(random, awal)).Split(' ');
            return bagian[0] + " " + paksa + " " + bagian[2];
        }

        static string[] Acak(Random random, List<string> awal)
        {
            List<string> sisa = Dek.Except(awal).ToList();
            while (awal.Count < 7)
            {
                int i = random.Next(sisa.Count);
                awal.Add(sisa[i]);
                sisa.RemoveAt(i);
            }
            return awal.OrderBy(k => random.Next()).ToArray();
        }

        public static string Nilai(string[] tujuh)
        {
            int terbaik = -1;
            string tutup = "";
            for (int a = 0; a < 7; a++)
            {
                for (int b = a + 1; b < 7; b++)
                {
                    string[] lima = tujuh.Where((k, i) => i != a && i != b).ToArray();
                    bool murni = !lima.Any(k => k[0] == 'j');
                    // Of two equal hands the one without a joker counts: it is the pure ("NJ") one.
                    int nilai = Terbaik(lima, 0) * 2 + (murni ? 1 : 0);
                    if (nilai > terbaik)
                    {
                        terbaik = nilai;
                        tutup = (a + 1) + "" + (b + 1);
                    }
                }
            }
            string kode = Kode[terbaik / 2];
            if (terbaik % 2 == 1 && (kode == "RF" || kode == "STRF" || kode == "4K"))
            {
                kode += "NJ";
            }
            return string.Concat(tujuh) + " " + kode + " " + tutup;
        }

        // A joker stands for whichever card scores best.
        static int Terbaik(string[] lima, int dari)
        {
            int j = Array.FindIndex(lima, dari, k => k[0] == 'j');
            if (j < 0)
            {
                return Skor(lima);
            }
            int terbaik = 0;
            foreach (string ganti in Dek.Take(52))
            {
                string[] coba = (string[])lima.Clone();
                coba[j] = ganti;
                terbaik = Math.Max(terbaik, Terbaik(coba, j + 1));
            }
            return terbaik;
        }

        static int Skor(string[] lima)
        {
            int[] rank = lima.Select(k => Rank.IndexOf(k[1])).OrderBy(r => r).ToArray();
            int[] jumlah = rank.GroupBy(r => r).Select(g => g.Count()).OrderByDescending(n => n).ToArray();
            bool flush = lima.All(k => k[0] == lima[0][0]);
            bool beda = jumlah.Length == 5;
            bool royal = beda && rank.SequenceEqual(new[] { 0, 9, 10, 11, 12 });
            bool straight = beda && (royal || rank[4] - rank[0] == 4);
            if (flush && royal) return 10;
            if (jumlah[0] == 5) return 9;
            if (flush && straight) return 8;
            if (jumlah[0] == 4) return 7;
            if (jumlah[0] == 3 && jumlah[1] == 2) return 6;
            if (flush) return 5;
            if (straight) return 4;
            if (jumlah[0] == 3) return 3;
            if (jumlah[0] == 2 && jumlah[1] == 2) return 2;
            if (rank.Count(r => r == 0) == 2) return 1;
            return 0;
        }
    }
}
