/*
 * Builds every server endpoint's address by appending a path name to one base, read from the
 * GAME_SERVER_URL environment variable or a local default when that is unset. Scripts post their
 * forms to these fields; LoginScript, for example, posts to Login. Each address is built once,
 * when the class initializes, so changing Server later leaves the other fields as they were.
 */
using System;

/// <summary>
/// The game server's addresses. Their base comes from one setting, GAME_SERVER_URL, and is this
/// machine by default.
/// </summary>
public class DataStatic
{
    /// <summary>
    /// Each path is appended with no separator, so a base without a trailing "/" runs straight into
    /// the path name.
    /// </summary>
    public static string Server = Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? "http://127.0.0.1:8080/";

    /// <summary>
    /// Static initializers run in text order, so Server already holds its value when this field and
    /// the ones after it are built.
    /// </summary>
    public static string PengumumanPertama = Server + "PengumumanPertama";
    public static string CekTanggal = Server + "CekTanggal";
    public static string Pengumuman = Server + "Pengumuman";
    public static string CekPort = Server + "CekPort";
    public static string CekPesan = Server + "CekPesan";
    public static string CekDeposit = Server + "CekDeposit";
    public static string Pembukuan = Server + "Pembukuan";
    public static string AwalMain = Server + "AwalMain";
    public static string PilihRoom = Server + "PilihRoom";
    public static string CekHistori = Server + "CekHistori";
    public static string MasukMeja = Server + "MasukMeja";
    public static string MasukTipe = Server + "MasukTipe";
    public static string MasukKartu = Server + "MasukKartu";
    public static string UbahColok = Server + "UbahColok";
    public static string Step = Server + "Step";
    public static string Step2 = Server + "Step2";
    public static string Refresh = Server + "Refresh";
    public static string RefreshWin = Server + "RefreshWin";
    public static string AkhirBigSmall = Server + "AkhirBigSmall";
    public static string KeluarMeja = Server + "KeluarMeja";
    public static string Registrasi = Server + "Registrasi";
    public static string Login = Server + "Login";
    public static string Logout = Server + "Logout";
    public static string Gantung = Server + "Gantung";
}
