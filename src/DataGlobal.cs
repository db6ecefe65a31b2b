using UnityEngine;

/// <summary>
/// What the scenes share: the player's session, the chosen layout and room, and the game's sounds.
/// It is kept across scenes, so the login fills it and the game scene reads it.
/// </summary>
public class DataGlobal : MonoBehaviour
{
    public static DataGlobal instance;

    // Empty until the first layout choice; then "Original" or "Allnew".
    public string PilihanTipeGame = "";
    public string RoomTable, RoomTableSelected;
    public string Username, Deposit, Port;
    // "OR" or "SP", set in the scene.
    public string PilihanBackground;

    [SerializeField]
    private AudioSource audioSource;
    [SerializeField]
    private AudioClip JpTing, WinHarian, WinRf, WinStrf, Win5k, Win4k, KartuBuka1, KartuBuka2, BigSmall, KartuHidup, KartuMati, Tutup, Intro;

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    public void StopSound()
    {
        audioSource.Stop();
    }

    public void SoundJpTing() { Putar(JpTing); }
    public void SoundWinHarian() { Putar(WinHarian); }
    public void SoundWinRf() { Putar(WinRf); }
    public void SoundWinStrf() { Putar(WinStrf); }
    public void SoundWin5k() { Putar(Win5k); }
    public void SoundWin4k() { Putar(Win4k); }
    public void SoundKartuBuka1() { Putar(KartuBuka1); }
    public void SoundKartuBuka2() { Putar(KartuBuka2); }
    public void SoundBigSmall() { Putar(BigSmall); }
    public void SoundKartuHidup() { Putar(KartuHidup); }
    public void SoundKartuMati() { Putar(KartuMati); }
    public void SoundTutup() { Putar(Tutup); }
    public void SoundIntro() { Putar(Intro); }

    private void Putar(AudioClip clip)
    {
        audioSource.clip = clip;
        audioSource.Play();
    }
}
