/*
 * Switches one shared game screen between two layouts, "Original" and "Allnew". It repositions,
 * resizes, restyles, shows and hides serialized UI elements and card sprites, then records the
 * choice in DataGlobal.instance.PilihanTipeGame and lets Change pick the matching background
 * sprite. Start fixes the camera aspect, stops screen sleep and copies the player's name and
 * deposit text from DataGlobal. Both public switch methods read state kept on the
 * MenuPanel.instance and DataGlobal.instance singletons, and both branch on whether
 * MenuPanel.instance.Meja.text is empty. Change must run after PilihanTipeGame is written, because
 * it reads that value.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;


public class SelectGameTypeScript : MonoBehaviour
{
    /// <summary>
    /// Width part of the forced camera aspect ratio. It is divided by ratioHeight in Start, so the
    /// defaults 18 and 9 give an aspect of 2.0.
    /// </summary>
    [SerializeField] private float ratioWidth = 18;
    /// <summary>
    /// Height part of the forced aspect ratio. It is the divisor in Start, so its value sets how
    /// wide the view is relative to its height.
    /// </summary>
    [SerializeField] private float ratioHeight = 9;

    // Start is called before the first frame update
    void Start()
    {
        // Overrides the main camera's aspect instead of using the screen's, so the layout
        // coordinates used below keep the same proportions on every device. With the defaults the
        // division is 18f / 9f = 2.0. Both operands are floats, so no integer truncation occurs.
        Camera.main.aspect = ratioWidth / ratioHeight;

        // Stops the device from dimming or locking the screen while this behaviour's scene is
        // running.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Username and Deposit are read from DataGlobal once, at startup. The layout methods below
        // only move and restyle these labels and never rewrite their text.
        Username.text = DataGlobal.instance.Username;
        Deposit.text = DataGlobal.instance.Deposit;
    }

    #region View
    [SerializeField] private Button TombolOriginal;
    [SerializeField] private Button TombolAllNew;
    [SerializeField] private GameObject MenuScreen;
    [SerializeField] private GameObject LogoAfterLogin;
    [SerializeField] private GameObject BackgroundHitamAfterLogin;
    [SerializeField] private GameObject Full;
    [SerializeField] private TextMeshProUGUI AngkaFull;
    [SerializeField] private GameObject Credit;
    [SerializeField] private GameObject AngkaCredit;
    [SerializeField] private GameObject Bet;
    /// <summary>
    /// The four bet labels. Original stacks them in one column at x -231, y 78, 61, 44, 27, which
    /// is a step of 17. Allnew lays them in one row at y 109, x -196, -176, -156, -136, which is a
    /// step of 20.
    /// </summary>
    [SerializeField] private TextMeshProUGUI AngkaBet1, AngkaBet2, AngkaBet3, AngkaBet4;
    /// <summary>
    /// Bonus value labels. Each layout method sets their position, size, font, colour and
    /// alignment, so whichever method ran last fully decides how they look.
    /// </summary>
    [SerializeField] private TextMeshProUGUI NilaiBonusRoyalFlush, NilaiBonus5ofKind, NilaiBonusStraightFlush, NilaiBonus4ofKind, NilaiBonusFullHouse, NilaiBonusFull;
    /// <summary>
    /// Row and marker objects. Original shows them only when a table is set, and Allnew hides them
    /// when a table is set. With no table, neither method changes their active state.
    /// </summary>
    [SerializeField] private GameObject M1, M2, X, Dua, RoyalFlush, FiveOfKind, StraightFlush, FourOfKind, FullHouse, Flush, Straight, ThreeOfKind, TwoPairs, AcePair;
    /// <summary>
    /// Payout value labels. Original spreads them over two columns at x -15 and 187. Allnew places
    /// all of them at about y 104, with x between 43 and 58.
    /// </summary>
    [SerializeField] private TextMeshProUGUI NilaiRoyalFlush, NilaiFiveOfKind, NilaiStraightFlush, NilaiFourOfKind, NilaiFullHouse, NilaiFlush, NilaiStraight, NilaiThreeOfKind, NilaiTwoPairs, NilaiAcePair;
    [SerializeField] private TextMeshProUGUI HasilBigSmall;
    [SerializeField] private Button TombolHome;
    [SerializeField] private Button TombolGantung;
    [SerializeField] private GameObject TombolMenu;
    /// <summary>
    /// TombolColok's sprite is picked from TombolColokSprites: index 1 in Original and index 0 in
    /// Allnew. The array therefore needs at least two entries.
    /// </summary>
    public Image TombolColok;
    public Sprite[] TombolColokSprites;
    [SerializeField] private Button TombolCoinPlus, TombolCoinMinus;
    [SerializeField] private Button TombolBet;
    [SerializeField] private GameObject TombolDeal;
    /// <summary>
    /// Like TombolColok, this Image takes index 1 of its sprite array in Original and index 0 in
    /// Allnew.
    /// </summary>
    public Image TombolBigSmall;
    public Sprite[] TombolBigSmallSprites;
    /// <summary>
    /// TombolBig and TombolSmall are always placed exactly where TombolBet and TombolDeal sit in
    /// the current layout. This makes them overlay those controls.
    /// </summary>
    [SerializeField] private GameObject TombolBig, TombolSmall;
    /// <summary>
    /// TombolTakeExit shares TombolBigSmall's position and size in both layouts. Its sprite array
    /// is indexed 1 for Original and 0 for Allnew.
    /// </summary>
    public Image TombolTakeExit;
    public Sprite[] TombolTakeExitSprites;
    [SerializeField] private GameObject Info;
    [SerializeField] private TextMeshProUGUI Username;
    [SerializeField] private TextMeshProUGUI Deposit;
    [SerializeField] private TextMeshProUGUI Meja;
    [SerializeField] private TextMeshProUGUI Room;
    /// <summary>
    /// Card sprites, positioned and scaled by both layout methods. Indices 0 to 14 are addressed
    /// directly, so the array must hold at least 15 renderers.
    /// </summary>
    [SerializeField] private SpriteRenderer[] Kartu;

    /// <summary>
    /// Applies the Original layout. It styles every label and control, then shows or enables the
    /// play controls depending on whether a table is set in MenuPanel. It then lays out the cards,
    /// records "Original" as the game type, greys the Original selector and calls Change to swap
    /// the background. All styling is rewritten unconditionally, so switching from Allnew fully
    /// overrides what that method set.
    /// </summary>
    public void ChangeGamesOriginal()
    {
        // menggeser menu layar ke kiri
        MenuScreen.GetComponent<RectTransform>().localPosition = new Vector2(187, 24);

        // In Original the logo is always shown and the black overlay is always hidden, whatever
        // the table state.
        LogoAfterLogin.SetActive(true);
        BackgroundHitamAfterLogin.SetActive(false);

        // Each label gets its position, size, bold style, font size, colour and alignment restated
        // here. Leaving any property out would let the Allnew value carry over after a switch.
        AngkaFull.GetComponent<RectTransform>().localPosition = new Vector2(-232, 132);
        AngkaFull.GetComponent<RectTransform>().sizeDelta = new Vector2(25, 16);
        AngkaFull.fontStyle = FontStyles.Bold;
        AngkaFull.fontSize = 18;
        AngkaFull.color = Color.white;
        AngkaFull.alignment = TextAlignmentOptions.Center;
        // Only the first bet row is yellow. The other three are white.
        AngkaBet1.GetComponent<RectTransform>().localPosition = new Vector2(-231, 78);
        AngkaBet1.GetComponent<RectTransform>().sizeDelta = new Vector2(24, 16);
        AngkaBet1.fontStyle = FontStyles.Bold;
        AngkaBet1.fontSize = 20;
        AngkaBet1.color = Color.yellow;
        AngkaBet1.alignment = TextAlignmentOptions.Right;
        AngkaBet2.GetComponent<RectTransform>().localPosition = new Vector2(-231, 61);
        AngkaBet2.GetComponent<RectTransform>().sizeDelta = new Vector2(24, 16);
        AngkaBet2.fontStyle = FontStyles.Bold;
        AngkaBet2.fontSize = 20;
        AngkaBet2.color = Color.white;
        AngkaBet2.alignment = TextAlignmentOptions.Right;
        AngkaBet3.GetComponent<RectTransform>().localPosition = new Vector2(-231, 44);
        AngkaBet3.GetComponent<RectTransform>().sizeDelta = new Vector2(24, 16);
        AngkaBet3.fontStyle = FontStyles.Bold;
        AngkaBet3.fontSize = 20;
        AngkaBet3.color = Color.white;
        AngkaBet3.alignment = TextAlignmentOptions.Right;
        AngkaBet4.GetComponent<RectTransform>().localPosition = new Vector2(-231, 27);
        AngkaBet4.GetComponent<RectTransform>().sizeDelta = new Vector2(24, 16);
        AngkaBet4.fontStyle = FontStyles.Bold;
        AngkaBet4.fontSize = 20;
        AngkaBet4.color = Color.white;
        AngkaBet4.alignment = TextAlignmentOptions.Right;
        // The bonus column sits at x -271 with rows at y 55, 39, 23, 7 and -9, a step of 16. The
        // first four values are green and the full-house value is red.
        NilaiBonusRoyalFlush.GetComponent<RectTransform>().localPosition = new Vector2(-271, 55);
        NilaiBonusRoyalFlush.GetComponent<RectTransform>().sizeDelta = new Vector2(43, 16);
        NilaiBonusRoyalFlush.fontStyle = FontStyles.Bold;
        NilaiBonusRoyalFlush.fontSize = 16;
        NilaiBonusRoyalFlush.color = Color.green;
        NilaiBonusRoyalFlush.alignment = TextAlignmentOptions.Right;
        NilaiBonus5ofKind.GetComponent<RectTransform>().localPosition = new Vector2(-271, 39);
        NilaiBonus5ofKind.GetComponent<RectTransform>().sizeDelta = new Vector2(43, 16);
        NilaiBonus5ofKind.fontStyle = FontStyles.Bold;
        NilaiBonus5ofKind.fontSize = 16;
        NilaiBonus5ofKind.color = Color.green;
        NilaiBonus5ofKind.alignment = TextAlignmentOptions.Right;
        NilaiBonusStraightFlush.GetComponent<RectTransform>().localPosition = new Vector2(-271, 23);
        NilaiBonusStraightFlush.GetComponent<RectTransform>().sizeDelta = new Vector2(43, 16);
        NilaiBonusStraightFlush.fontStyle = FontStyles.Bold;
        NilaiBonusStraightFlush.fontSize = 16;
        NilaiBonusStraightFlush.color = Color.green;
        NilaiBonusStraightFlush.alignment = TextAlignmentOptions.Right;
        NilaiBonus4ofKind.GetComponent<RectTransform>().localPosition = new Vector2(-271, 7);
        NilaiBonus4ofKind.GetComponent<RectTransform>().sizeDelta = new Vector2(43, 16);
        NilaiBonus4ofKind.fontStyle = FontStyles.Bold;
        NilaiBonus4ofKind.fontSize = 16;
        NilaiBonus4ofKind.color = Color.green;
        NilaiBonus4ofKind.alignment = TextAlignmentOptions.Right;
        NilaiBonusFullHouse.GetComponent<RectTransform>().localPosition = new Vector2(-271, -9);
        NilaiBonusFullHouse.GetComponent<RectTransform>().sizeDelta = new Vector2(43, 16);
        NilaiBonusFullHouse.fontStyle = FontStyles.Bold;
        NilaiBonusFullHouse.fontSize = 16;
        NilaiBonusFullHouse.color = Color.red;
        NilaiBonusFullHouse.alignment = TextAlignmentOptions.Right;
        // NilaiBonusFull is placed apart from the bonus column, near the top at (-112, 150).
        NilaiBonusFull.GetComponent<RectTransform>().localPosition = new Vector2(-112, 150);
        NilaiBonusFull.GetComponent<RectTransform>().sizeDelta = new Vector2(54, 18);
        NilaiBonusFull.fontStyle = FontStyles.Bold;
        NilaiBonusFull.fontSize = 18;
        NilaiBonusFull.color = Color.red;
        NilaiBonusFull.alignment = TextAlignmentOptions.Center;
        // The left payout column at x -15 runs from y 130 down in steps of 19, to 54. Its colours
        // alternate yellow, white, yellow, white, yellow.
        NilaiRoyalFlush.GetComponent<RectTransform>().localPosition = new Vector2(-15, 130);
        NilaiRoyalFlush.GetComponent<RectTransform>().sizeDelta = new Vector2(70, 18);
        NilaiRoyalFlush.fontStyle = FontStyles.Bold;
        NilaiRoyalFlush.fontSize = 20;
        NilaiRoyalFlush.color = Color.yellow;
        NilaiRoyalFlush.alignment = TextAlignmentOptions.Right;
        NilaiFiveOfKind.GetComponent<RectTransform>().localPosition = new Vector2(-15, 111);
        NilaiFiveOfKind.GetComponent<RectTransform>().sizeDelta = new Vector2(70, 18);
        NilaiFiveOfKind.fontStyle = FontStyles.Bold;
        NilaiFiveOfKind.fontSize = 20;
        NilaiFiveOfKind.color = Color.white;
        NilaiFiveOfKind.alignment = TextAlignmentOptions.Right;
        NilaiStraightFlush.GetComponent<RectTransform>().localPosition = new Vector2(-15, 92);
        NilaiStraightFlush.GetComponent<RectTransform>().sizeDelta = new Vector2(70, 18);
        NilaiStraightFlush.fontStyle = FontStyles.Bold;
        NilaiStraightFlush.fontSize = 20;
        NilaiStraightFlush.color = Color.yellow;
        NilaiStraightFlush.alignment = TextAlignmentOptions.Right;
        NilaiFourOfKind.GetComponent<RectTransform>().localPosition = new Vector2(-15, 73);
        NilaiFourOfKind.GetComponent<RectTransform>().sizeDelta = new Vector2(70, 18);
        NilaiFourOfKind.fontStyle = FontStyles.Bold;
        NilaiFourOfKind.fontSize = 20;
        NilaiFourOfKind.color = Color.white;
        NilaiFourOfKind.alignment = TextAlignmentOptions.Right;
        NilaiFullHouse.GetComponent<RectTransform>().localPosition = new Vector2(-15, 54);
        NilaiFullHouse.GetComponent<RectTransform>().sizeDelta = new Vector2(70, 18);
        NilaiFullHouse.fontStyle = FontStyles.Bold;
        NilaiFullHouse.fontSize = 20;
        NilaiFullHouse.color = Color.yellow;
        NilaiFullHouse.alignment = TextAlignmentOptions.Right;
        // The right payout column at x 187 uses the same rows, 130 down to 54. It is narrower (45
        // versus 70), and its colours alternate starting with white.
        NilaiFlush.GetComponent<RectTransform>().localPosition = new Vector2(187, 130);
        NilaiFlush.GetComponent<RectTransform>().sizeDelta = new Vector2(45, 18);
        NilaiFlush.fontStyle = FontStyles.Bold;
        NilaiFlush.fontSize = 20;
        NilaiFlush.color = Color.white;
        NilaiFlush.alignment = TextAlignmentOptions.Right;
        NilaiStraight.GetComponent<RectTransform>().localPosition = new Vector2(187, 111);
        NilaiStraight.GetComponent<RectTransform>().sizeDelta = new Vector2(45, 18);
        NilaiStraight.fontStyle = FontStyles.Bold;
        NilaiStraight.fontSize = 20;
        NilaiStraight.color = Color.yellow;
        NilaiStraight.alignment = TextAlignmentOptions.Right;
        NilaiThreeOfKind.GetComponent<RectTransform>().localPosition = new Vector2(187, 92);
        NilaiThreeOfKind.GetComponent<RectTransform>().sizeDelta = new Vector2(45, 18);
        NilaiThreeOfKind.fontStyle = FontStyles.Bold;
        NilaiThreeOfKind.fontSize = 20;
        NilaiThreeOfKind.color = Color.white;
        NilaiThreeOfKind.alignment = TextAlignmentOptions.Right;
        NilaiTwoPairs.GetComponent<RectTransform>().localPosition = new Vector2(187, 73);
        NilaiTwoPairs.GetComponent<RectTransform>().sizeDelta = new Vector2(45, 18);
        NilaiTwoPairs.fontStyle = FontStyles.Bold;
        NilaiTwoPairs.fontSize = 20;
        NilaiTwoPairs.color = Color.yellow;
        NilaiTwoPairs.alignment = TextAlignmentOptions.Right;
        NilaiAcePair.GetComponent<RectTransform>().localPosition = new Vector2(187, 54);
        NilaiAcePair.GetComponent<RectTransform>().sizeDelta = new Vector2(45, 18);
        NilaiAcePair.fontStyle = FontStyles.Bold;
        NilaiAcePair.fontSize = 20;
        NilaiAcePair.color = Color.white;
        NilaiAcePair.alignment = TextAlignmentOptions.Right;

        // In Original the big/small result label sits below the card area and its text is centred.
        HasilBigSmall.GetComponent<RectTransform>().localPosition = new Vector2(160, -120);
        HasilBigSmall.GetComponent<RectTransform>().sizeDelta = new Vector2(84, 18);
        HasilBigSmall.fontStyle = FontStyles.Bold;
        HasilBigSmall.fontSize = 18;
        HasilBigSmall.color = Color.white;
        HasilBigSmall.alignment = TextAlignmentOptions.Center;

        // Control placement for Original. Most play controls line up on the right edge at x 259,
        // with Home at the bottom left.
        TombolHome.GetComponent<RectTransform>().localPosition = new Vector2(-230, -148);
		TombolHome.GetComponent<RectTransform>().sizeDelta = new Vector2(22, 22);
        TombolMenu.GetComponent<RectTransform>().localPosition = new Vector2(259, 114);
		TombolMenu.GetComponent<RectTransform>().sizeDelta = new Vector2(46, 46);
        TombolColok.GetComponent<RectTransform>().localPosition = new Vector2(-256, -40);
        TombolColok.GetComponent<RectTransform>().sizeDelta = new Vector2(68, 26);
        // Index 1 of each sprite array is the Original artwork. Allnew uses index 0.
        TombolColok.sprite = TombolColokSprites[1];
        TombolBet.GetComponent<RectTransform>().localPosition = new Vector2(259, 19);
        TombolBet.GetComponent<RectTransform>().sizeDelta = new Vector2(71, 45);
        TombolDeal.GetComponent<RectTransform>().localPosition = new Vector2(259, -42);
		TombolDeal.GetComponent<RectTransform>().sizeDelta = new Vector2(71, 45);
        TombolBigSmall.GetComponent<RectTransform>().localPosition = new Vector2(259, -106);
        TombolBigSmall.GetComponent<RectTransform>().sizeDelta = new Vector2(64, 22);
        TombolBigSmall.sprite = TombolBigSmallSprites[1];
        // The overlay controls take the same spots as the controls they share space with:
        // TombolBig at (259, 19) like TombolBet, TombolSmall at (259, -42) like TombolDeal, and
        // TombolTakeExit at (259, -106) like TombolBigSmall.
        TombolBig.GetComponent<RectTransform>().localPosition = new Vector2(259, 19);
		TombolBig.GetComponent<RectTransform>().sizeDelta = new Vector2(71, 45);
        TombolSmall.GetComponent<RectTransform>().localPosition = new Vector2(259, -42);
        TombolSmall.GetComponent<RectTransform>().sizeDelta = new Vector2(71, 45);
        TombolTakeExit.GetComponent<RectTransform>().localPosition = new Vector2(259, -106);
        TombolTakeExit.GetComponent<RectTransform>().sizeDelta = new Vector2(64, 22);
        TombolTakeExit.sprite = TombolTakeExitSprites[1];

        // Info is hidden in Original and shown in Allnew.
        Info.SetActive(false);
        // Username's alignment is never set by either layout. It keeps whatever alignment it was
        // given in the scene.
        Username.GetComponent<RectTransform>().localPosition = new Vector2(-138, -147);
        Username.GetComponent<RectTransform>().sizeDelta = new Vector2(140, 16);
        Username.fontStyle = FontStyles.Bold;
        Username.fontSize = 16;
        Username.color = Color.white;
        Deposit.GetComponent<RectTransform>().localPosition = new Vector2(25, -147);
        Deposit.GetComponent<RectTransform>().sizeDelta = new Vector2(60, 15);
        Deposit.fontStyle = FontStyles.Bold;
        Deposit.fontSize = 16;
        Deposit.color = Color.green;
        Deposit.alignment = TextAlignmentOptions.Left;
        Meja.GetComponent<RectTransform>().localPosition = new Vector2(150, -147);
        Meja.GetComponent<RectTransform>().sizeDelta = new Vector2(34, 15);
        Meja.fontStyle = FontStyles.Bold;
        Meja.fontSize = 16;
        Meja.color = Color.green;
        Meja.alignment = TextAlignmentOptions.Center;

        // The Room label is shown in Original and hidden in Allnew. Allnew instead shows the
        // MenuPanel room sprite when a table is set.
        Room.gameObject.SetActive(true);

        // An empty table text means no table has been chosen yet. In that case the play controls
        // are hidden and navigation is disabled. Any non-empty text takes the other branch.
        if (MenuPanel.instance.Meja.text == "")
        {
            TombolColok.gameObject.SetActive(false);
            TombolBet.gameObject.SetActive(false);
            TombolDeal.SetActive(false);
            TombolBigSmall.gameObject.SetActive(false);            
            // Home and TombolGantung stay visible but cannot be clicked until a table exists.
            TombolHome.interactable = false;
            TombolGantung.interactable = false;
        }
        else
        {
            TombolHome.interactable = true;
            TombolGantung.interactable = true;
            TombolColok.gameObject.SetActive(true);
            TombolBet.gameObject.SetActive(true);
            TombolDeal.SetActive(true);
            TombolBigSmall.gameObject.SetActive(true);
            // Original hides the result background image, which Allnew shows with a fixed sprite.
            MenuPanel.instance.BackgroundHasilPlay.gameObject.SetActive(false);

            // The logo moves down to (0, -42) in Original. Allnew puts it back at (0, 0).
            LogoAfterLogin.GetComponent<RectTransform>().localPosition = new Vector2(0, -42);
            Full.SetActive(true);
            Credit.SetActive(true);
            AngkaCredit.SetActive(true);
            Bet.SetActive(true);
            AngkaBet1.gameObject.SetActive(true);
            M1.SetActive(true);
            // Colours are written directly on the MenuPanel labels, alternating yellow and white.
            // This is done for the first eight labels only. FullHouse through AcePair are only
            // activated and keep their existing colours.
            MenuPanel.instance.M1.color = Color.yellow;
            M2.SetActive(true);
            MenuPanel.instance.M2.color = Color.white;
            X.SetActive(true);
            MenuPanel.instance.X.color = Color.yellow;
            Dua.SetActive(true);
            MenuPanel.instance.Dua.color = Color.white;
            RoyalFlush.SetActive(true);
            MenuPanel.instance.RoyalFlush.color = Color.yellow;
            FiveOfKind.SetActive(true);
            MenuPanel.instance.FiveOfKind.color = Color.white;
            StraightFlush.SetActive(true);
            MenuPanel.instance.StraightFlush.color = Color.yellow;
            FourOfKind.SetActive(true);
            MenuPanel.instance.FourOfKind.color = Color.white;
            FullHouse.SetActive(true);
            Flush.SetActive(true);
            Straight.SetActive(true);
            ThreeOfKind.SetActive(true);
            TwoPairs.SetActive(true);
            AcePair.SetActive(true);
            NilaiRoyalFlush.gameObject.SetActive(true);
            NilaiFiveOfKind.gameObject.SetActive(true);
            NilaiStraightFlush.gameObject.SetActive(true);
            NilaiFourOfKind.gameObject.SetActive(true);
            NilaiFullHouse.gameObject.SetActive(true);
            NilaiFlush.gameObject.SetActive(true);
            NilaiStraight.gameObject.SetActive(true);
            NilaiThreeOfKind.gameObject.SetActive(true);
            NilaiTwoPairs.gameObject.SetActive(true);
            NilaiAcePair.gameObject.SetActive(true);
            TombolCoinPlus.gameObject.SetActive(true);
            // The check is an exact string match against "0". Any other text, including an empty
            // string, enables TombolCoinPlus.
            if (MenuPanel.instance.AngkaDeposit.text == "0")
            {
                TombolCoinPlus.interactable = false;
            }
            else
            {
                TombolCoinPlus.interactable = true;
            }
            TombolCoinMinus.gameObject.SetActive(true);
            // TombolCoinMinus follows the credit text in the same way. It is disabled only when
            // the credit reads exactly "0".
            if (MenuPanel.instance.AngkaCredit.text == "0")
            {
                TombolCoinMinus.interactable = false;
            }
            else
            {
                TombolCoinMinus.interactable = true;
            }
            // In Original with a table, TombolBet is shown but disabled. Allnew sets it
            // interactable.
            TombolBet.interactable = false;
            // The room sprite is an Allnew-only element, so it is hidden here.
            MenuPanel.instance.RoomMeja.gameObject.SetActive(false);
        }

        // Cards 0 to 6 are spread from x -170 to 172 in steps of 57, alternating between y -34 and
        // -52 to form a zigzag. Cards 8 to 14 form a straight row at y -34, from x -160 to 44 in
        // steps of 34. Card 7 sits alone at (160, -34). All cards use scale (39, 45).
        Kartu[0].transform.localPosition = new Vector2(-170, -34);
        Kartu[0].transform.localScale = new Vector2(39, 45);
        Kartu[1].transform.localPosition = new Vector2(-113, -52);
        Kartu[1].transform.localScale = new Vector2(39, 45);
        Kartu[2].transform.localPosition = new Vector2(-56, -34);
        Kartu[2].transform.localScale = new Vector2(39, 45);
        Kartu[3].transform.localPosition = new Vector2(1, -52);
        Kartu[3].transform.localScale = new Vector2(39, 45);
        Kartu[4].transform.localPosition = new Vector2(58, -34);
        Kartu[4].transform.localScale = new Vector2(39, 45);
        Kartu[5].transform.localPosition = new Vector2(115, -52);
        Kartu[5].transform.localScale = new Vector2(39, 45);
        Kartu[6].transform.localPosition = new Vector2(172, -34);
        Kartu[6].transform.localScale = new Vector2(39, 45);
        Kartu[7].transform.localPosition = new Vector2(160, -34);
        Kartu[7].transform.localScale = new Vector2(39, 45);
        Kartu[8].transform.localPosition = new Vector2(-160, -34);
        Kartu[8].transform.localScale = new Vector2(39, 45);
        Kartu[9].transform.localPosition = new Vector2(-126, -34);
        Kartu[9].transform.localScale = new Vector2(39, 45);
        Kartu[10].transform.localPosition = new Vector2(-92, -34);
        Kartu[10].transform.localScale = new Vector2(39, 45);
        Kartu[11].transform.localPosition = new Vector2(-58, -34);
        Kartu[11].transform.localScale = new Vector2(39, 45);
        Kartu[12].transform.localPosition = new Vector2(-24, -34);
        Kartu[12].transform.localScale = new Vector2(39, 45);
        Kartu[13].transform.localPosition = new Vector2(10, -34);
        Kartu[13].transform.localScale = new Vector2(39, 45);
        Kartu[14].transform.localPosition = new Vector2(44, -34);
        Kartu[14].transform.localScale = new Vector2(39, 45);

        // An empty PilihanTipeGame means no type has been chosen since the data was created. Only
        // in that case is MenuPanel.instance.MulaiAllnewBackground called. Both branches end with
        // the type set to "Original".
        if (DataGlobal.instance.PilihanTipeGame == "")
        {
            // default pertamaka kali saat memulai permainan
            DataGlobal.instance.PilihanTipeGame = "Original";
            MenuPanel.instance.MulaiAllnewBackground();
        }
        else
        {
            DataGlobal.instance.PilihanTipeGame = "Original";
        }

        // A mid-grey tint marks the selector of the active layout, and full white marks the other.
        // ChangeGamesAllNew applies the reverse tints.
        TombolOriginal.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1f);
        TombolAllNew.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);

        // Change reads PilihanTipeGame, so it must come after the assignment above. Otherwise it
        // would pick the background of the previous type.
        Change();
    }

    /// <summary>
    /// Applies the Allnew layout. It mirrors ChangeGamesOriginal but with Allnew positions and
    /// styles, and it shows the play controls unconditionally. With no table, it starts the
    /// MenuPanel card flash. With a table, it converts any credit back into the deposit and hides
    /// the Original-only elements. It finishes by laying out the cards, recording "Allnew", tinting
    /// the selectors and calling Change.
    /// </summary>
    public void ChangeGamesAllNew()
    {
        // menggeser menu layar ke kanan
        MenuScreen.GetComponent<RectTransform>().localPosition = new Vector2(200, 31);

        // Unlike Original, the black overlay is not set here. Its state is decided by the table
        // check further down.
        LogoAfterLogin.SetActive(true);

        // The labels are smaller than in Original: font 14 instead of 18 to 20, and tighter boxes.
        AngkaFull.GetComponent<RectTransform>().localPosition = new Vector2(-174, 134);
        AngkaFull.GetComponent<RectTransform>().sizeDelta = new Vector2(18, 14);
        AngkaFull.fontStyle = FontStyles.Bold;
        AngkaFull.fontSize = 14;
        AngkaFull.color = Color.white;
        AngkaFull.alignment = TextAlignmentOptions.Center;
        // The bet labels sit side by side and are centred. All four are white, whereas Original
        // makes the first one yellow.
        AngkaBet1.GetComponent<RectTransform>().localPosition = new Vector2(-196, 109);
        AngkaBet1.GetComponent<RectTransform>().sizeDelta = new Vector2(17, 14);
        AngkaBet1.fontStyle = FontStyles.Bold;
        AngkaBet1.fontSize = 14;
        AngkaBet1.color = Color.white;
        AngkaBet1.alignment = TextAlignmentOptions.Center;
        AngkaBet2.GetComponent<RectTransform>().localPosition = new Vector2(-176, 109);
        AngkaBet2.GetComponent<RectTransform>().sizeDelta = new Vector2(17, 14);
        AngkaBet2.fontStyle = FontStyles.Bold;
        AngkaBet2.fontSize = 14;
        AngkaBet2.color = Color.white;
        AngkaBet2.alignment = TextAlignmentOptions.Center;
        AngkaBet3.GetComponent<RectTransform>().localPosition = new Vector2(-156, 109);
        AngkaBet3.GetComponent<RectTransform>().sizeDelta = new Vector2(17, 14);
        AngkaBet3.fontStyle = FontStyles.Bold;
        AngkaBet3.fontSize = 14;
        AngkaBet3.color = Color.white;
        AngkaBet3.alignment = TextAlignmentOptions.Center;
        AngkaBet4.GetComponent<RectTransform>().localPosition = new Vector2(-136, 109);
        AngkaBet4.GetComponent<RectTransform>().sizeDelta = new Vector2(17, 14);
        AngkaBet4.fontStyle = FontStyles.Bold;
        AngkaBet4.fontSize = 14;
        AngkaBet4.color = Color.white;
        AngkaBet4.alignment = TextAlignmentOptions.Center;
        // The first four bonus labels form a two-by-two grid: (161, 132) and (217, 132) on the top
        // row, (164, 111) and (217, 111) on the bottom row.
        NilaiBonusRoyalFlush.GetComponent<RectTransform>().localPosition = new Vector2(161, 132);
        NilaiBonusRoyalFlush.GetComponent<RectTransform>().sizeDelta = new Vector2(39, 14);
        NilaiBonusRoyalFlush.fontStyle = FontStyles.Bold;
        NilaiBonusRoyalFlush.fontSize = 14;
        NilaiBonusRoyalFlush.color = Color.green;
        NilaiBonusRoyalFlush.alignment = TextAlignmentOptions.Right;
        NilaiBonus5ofKind.GetComponent<RectTransform>().localPosition = new Vector2(217, 132);
        NilaiBonus5ofKind.GetComponent<RectTransform>().sizeDelta = new Vector2(32, 14);
        NilaiBonus5ofKind.fontStyle = FontStyles.Bold;
        NilaiBonus5ofKind.fontSize = 14;
        NilaiBonus5ofKind.color = Color.green;
        NilaiBonus5ofKind.alignment = TextAlignmentOptions.Right;
        NilaiBonusStraightFlush.GetComponent<RectTransform>().localPosition = new Vector2(164, 111);
        NilaiBonusStraightFlush.GetComponent<RectTransform>().sizeDelta = new Vector2(32, 14);
        NilaiBonusStraightFlush.fontStyle = FontStyles.Bold;
        NilaiBonusStraightFlush.fontSize = 14;
        NilaiBonusStraightFlush.color = Color.green;
        NilaiBonusStraightFlush.alignment = TextAlignmentOptions.Right;
        NilaiBonus4ofKind.GetComponent<RectTransform>().localPosition = new Vector2(217, 111);
        NilaiBonus4ofKind.GetComponent<RectTransform>().sizeDelta = new Vector2(32, 14);
        NilaiBonus4ofKind.fontStyle = FontStyles.Bold;
        NilaiBonus4ofKind.fontSize = 14;
        NilaiBonus4ofKind.color = Color.green;
        NilaiBonus4ofKind.alignment = TextAlignmentOptions.Right;
        // The full-house bonus moves to the top left here, turns yellow and is centred. In
        // Original it is red and right-aligned in the bonus column.
        NilaiBonusFullHouse.GetComponent<RectTransform>().localPosition = new Vector2(-143, 134);
        NilaiBonusFullHouse.GetComponent<RectTransform>().sizeDelta = new Vector2(32, 14);
        NilaiBonusFullHouse.fontStyle = FontStyles.Bold;
        NilaiBonusFullHouse.fontSize = 14;
        NilaiBonusFullHouse.color = Color.yellow;
        NilaiBonusFullHouse.alignment = TextAlignmentOptions.Center;
        // A wide 174-unit box centred at (0, 104), the same height as the payout labels below.
        NilaiBonusFull.GetComponent<RectTransform>().localPosition = new Vector2(0, 104);
        NilaiBonusFull.GetComponent<RectTransform>().sizeDelta = new Vector2(174, 20);
        NilaiBonusFull.fontStyle = FontStyles.Bold;
        NilaiBonusFull.fontSize = 16;
        NilaiBonusFull.color = Color.red;
        NilaiBonusFull.alignment = TextAlignmentOptions.Center;
        // All payout labels share y 104 and have x between 43 and 58, so they overlap in one spot.
        // Their widths shrink from 59 down to 30, and every one is white.
        NilaiRoyalFlush.GetComponent<RectTransform>().localPosition = new Vector2(58, 104);
        NilaiRoyalFlush.GetComponent<RectTransform>().sizeDelta = new Vector2(59, 20);
        NilaiRoyalFlush.fontStyle = FontStyles.Bold;
        NilaiRoyalFlush.fontSize = 16;
        NilaiRoyalFlush.color = Color.white;
        NilaiRoyalFlush.alignment = TextAlignmentOptions.Right;
        NilaiFiveOfKind.GetComponent<RectTransform>().localPosition = new Vector2(53, 104);
        NilaiFiveOfKind.GetComponent<RectTransform>().sizeDelta = new Vector2(49, 20);
        NilaiFiveOfKind.fontStyle = FontStyles.Bold;
        NilaiFiveOfKind.fontSize = 16;
        NilaiFiveOfKind.color = Color.white;
        NilaiFiveOfKind.alignment = TextAlignmentOptions.Right;
        NilaiStraightFlush.GetComponent<RectTransform>().localPosition = new Vector2(53, 104);
        NilaiStraightFlush.GetComponent<RectTransform>().sizeDelta = new Vector2(49, 20);
        NilaiStraightFlush.fontStyle = FontStyles.Bold;
        NilaiStraightFlush.fontSize = 16;
        NilaiStraightFlush.color = Color.white;
        NilaiStraightFlush.alignment = TextAlignmentOptions.Right;
        NilaiFourOfKind.GetComponent<RectTransform>().localPosition = new Vector2(53, 104);
        NilaiFourOfKind.GetComponent<RectTransform>().sizeDelta = new Vector2(49, 20);
        NilaiFourOfKind.fontStyle = FontStyles.Bold;
        NilaiFourOfKind.fontSize = 16;
        NilaiFourOfKind.color = Color.white;
        NilaiFourOfKind.alignment = TextAlignmentOptions.Right;
        NilaiFullHouse.GetComponent<RectTransform>().localPosition = new Vector2(48, 104);
        NilaiFullHouse.GetComponent<RectTransform>().sizeDelta = new Vector2(40, 20);
        NilaiFullHouse.fontStyle = FontStyles.Bold;
        NilaiFullHouse.fontSize = 16;
        NilaiFullHouse.color = Color.white;
        NilaiFullHouse.alignment = TextAlignmentOptions.Right;
        NilaiFlush.GetComponent<RectTransform>().localPosition = new Vector2(48, 104);
        NilaiFlush.GetComponent<RectTransform>().sizeDelta = new Vector2(40, 20);
        NilaiFlush.fontStyle = FontStyles.Bold;
        NilaiFlush.fontSize = 16;
        NilaiFlush.color = Color.white;
        NilaiFlush.alignment = TextAlignmentOptions.Right;
        NilaiStraight.GetComponent<RectTransform>().localPosition = new Vector2(48, 104);
        NilaiStraight.GetComponent<RectTransform>().sizeDelta = new Vector2(40, 20);
        NilaiStraight.fontStyle = FontStyles.Bold;
        NilaiStraight.fontSize = 16;
        NilaiStraight.color = Color.white;
        NilaiStraight.alignment = TextAlignmentOptions.Right;
        NilaiThreeOfKind.GetComponent<RectTransform>().localPosition = new Vector2(43, 104);
        NilaiThreeOfKind.GetComponent<RectTransform>().sizeDelta = new Vector2(30, 20);
        NilaiThreeOfKind.fontStyle = FontStyles.Bold;
        NilaiThreeOfKind.fontSize = 16;
        NilaiThreeOfKind.color = Color.white;
        NilaiThreeOfKind.alignment = TextAlignmentOptions.Right;
        NilaiTwoPairs.GetComponent<RectTransform>().localPosition = new Vector2(43, 104);
        NilaiTwoPairs.GetComponent<RectTransform>().sizeDelta = new Vector2(30, 20);
        NilaiTwoPairs.fontStyle = FontStyles.Bold;
        NilaiTwoPairs.fontSize = 16;
        NilaiTwoPairs.color = Color.white;
        NilaiTwoPairs.alignment = TextAlignmentOptions.Right;
        NilaiAcePair.GetComponent<RectTransform>().localPosition = new Vector2(43, 104);
        NilaiAcePair.GetComponent<RectTransform>().sizeDelta = new Vector2(30, 20);
        NilaiAcePair.fontStyle = FontStyles.Bold;
        NilaiAcePair.fontSize = 16;
        NilaiAcePair.color = Color.white;
        NilaiAcePair.alignment = TextAlignmentOptions.Right;

        // The result label moves to the right side and is left-aligned.
        HasilBigSmall.GetComponent<RectTransform>().localPosition = new Vector2(266, -62);
        HasilBigSmall.GetComponent<RectTransform>().sizeDelta = new Vector2(61, 18);
        HasilBigSmall.fontStyle = FontStyles.Bold;
        HasilBigSmall.fontSize = 16;
        HasilBigSmall.color = Color.white;
        HasilBigSmall.alignment = TextAlignmentOptions.Left;

        // Home grows from 22 to 46 units and moves to the top left, opposite TombolMenu at the top
        // right.
        TombolHome.GetComponent<RectTransform>().localPosition = new Vector2(-272, 121);
		TombolHome.GetComponent<RectTransform>().sizeDelta = new Vector2(46, 46);
        TombolMenu.GetComponent<RectTransform>().localPosition = new Vector2(273, 121);
        TombolMenu.GetComponent<RectTransform>().sizeDelta = new Vector2(46, 46);
        TombolColok.GetComponent<RectTransform>().localPosition = new Vector2(-212, 134);
        TombolColok.GetComponent<RectTransform>().sizeDelta = new Vector2(48, 16);
        // Allnew shows TombolColok, TombolBet, TombolDeal and TombolBigSmall before the table
        // check, so they appear even when no table is set. Original hides them in that case.
        TombolColok.sprite = TombolColokSprites[0];
        TombolColok.gameObject.SetActive(true);
        TombolBet.GetComponent<RectTransform>().localPosition = new Vector2(152, -124);
        TombolBet.GetComponent<RectTransform>().sizeDelta = new Vector2(71, 44);
        TombolBet.gameObject.SetActive(true);
        TombolDeal.GetComponent<RectTransform>().localPosition = new Vector2(233, -124);
		TombolDeal.GetComponent<RectTransform>().sizeDelta = new Vector2(71, 44);
        TombolDeal.SetActive(true);
        TombolBigSmall.GetComponent<RectTransform>().localPosition = new Vector2(79, -124);
        TombolBigSmall.GetComponent<RectTransform>().sizeDelta = new Vector2(39, 39);
        TombolBigSmall.sprite = TombolBigSmallSprites[0];
        TombolBigSmall.gameObject.SetActive(true);
        // The overlay controls again take the same positions and sizes as TombolBet, TombolDeal
        // and TombolBigSmall in this layout.
        TombolBig.GetComponent<RectTransform>().localPosition = new Vector2(152, -124);
		TombolBig.GetComponent<RectTransform>().sizeDelta = new Vector2(71, 44);
        TombolSmall.GetComponent<RectTransform>().localPosition = new Vector2(233, -124);
        TombolSmall.GetComponent<RectTransform>().sizeDelta = new Vector2(71, 44);
        TombolTakeExit.GetComponent<RectTransform>().localPosition = new Vector2(79, -124);
        TombolTakeExit.GetComponent<RectTransform>().sizeDelta = new Vector2(39, 39);
        TombolTakeExit.sprite = TombolTakeExitSprites[0];

        // Info is shown in Allnew and hidden in Original.
        Info.SetActive(true);

        // Username switches to normal weight and red, while Deposit becomes larger and
        // right-aligned. Username's alignment is left unchanged, as in Original.
        Username.GetComponent<RectTransform>().localPosition = new Vector2(-199, -113);
        Username.GetComponent<RectTransform>().sizeDelta = new Vector2(115, 16);
        Username.fontStyle = FontStyles.Normal;
        Username.fontSize = 16;
        Username.color = Color.red;
        Deposit.GetComponent<RectTransform>().localPosition = new Vector2(-199, -131);
        Deposit.GetComponent<RectTransform>().sizeDelta = new Vector2(110, 18);
        Deposit.fontStyle = FontStyles.Bold;
        Deposit.fontSize = 18;
        Deposit.color = Color.green;
        Deposit.alignment = TextAlignmentOptions.Right;
        Meja.GetComponent<RectTransform>().localPosition = new Vector2(-111, -118);
        Meja.GetComponent<RectTransform>().sizeDelta = new Vector2(31, 18);
        Meja.fontStyle = FontStyles.Bold;
        Meja.fontSize = 18;
        Meja.color = Color.green;
        Meja.alignment = TextAlignmentOptions.Center;

        // The Room label is hidden in Allnew. When a table exists, the MenuPanel room sprite set
        // below takes its place.
        Room.gameObject.SetActive(false);

        // With no table, the black overlay is shown and FlashAktif is set before KartuFlashStart
        // is called. Home and TombolGantung are disabled, as in Original.
        if (MenuPanel.instance.Meja.text == "")
        {
            BackgroundHitamAfterLogin.SetActive(true);
            MenuPanel.instance.FlashAktif = true;
            MenuPanel.instance.KartuFlashStart();
            TombolHome.interactable = false;
            TombolGantung.interactable = false;
        }
        else
        {
            TombolHome.interactable = true;
            TombolGantung.interactable = true;
            // Credit other than "0" is folded back into the deposit as deposit = credit × kali +
            // deposit. The credit is then reset to "0". For example, credit "5", kali "10" and
            // deposit "100" give 5 × 10 + 100 = 150.
            if (MenuPanel.instance.AngkaCredit.text != "0")
            {
                // int.Parse throws on text that is not a plain integer, or on text outside the int
                // range. The credit, deposit and lbKali texts must therefore hold integers here.
                int credit = int.Parse(MenuPanel.instance.AngkaCredit.text);
                int deposit = int.Parse(MenuPanel.instance.AngkaDeposit.text);
                int kali = int.Parse(MenuPanel.instance.lbKali);
                deposit = (credit * kali) + deposit;
                MenuPanel.instance.AngkaDeposit.text = deposit.ToString();
                MenuPanel.instance.AngkaCredit.text = "0";
            }

            BackgroundHitamAfterLogin.SetActive(false);
            MenuPanel.instance.BackgroundHasilPlay.gameObject.SetActive(true);
            // The result background is forced to sprite index 22, so BackgroundHasilPlaySprites
            // must hold at least 23 entries.
            MenuPanel.instance.BackgroundHasilPlay.sprite = MenuPanel.instance.BackgroundHasilPlaySprites[22];

            // The logo returns to (0, 0). Original moves it down to (0, -42).
            LogoAfterLogin.GetComponent<RectTransform>().localPosition = new Vector2(0, 0);
            // Everything Original activates when a table exists is deactivated here: the full,
            // credit and bet groups, the row objects, the payout labels and the coin buttons.
            Full.SetActive(false);
            Credit.SetActive(false);
            AngkaCredit.SetActive(false);
            Bet.SetActive(false);
            AngkaBet1.gameObject.SetActive(false);
            M1.SetActive(false);
            M2.SetActive(false);
            X.SetActive(false);
            Dua.SetActive(false);
            RoyalFlush.SetActive(false);
            FiveOfKind.SetActive(false);
            StraightFlush.SetActive(false);
            FourOfKind.SetActive(false);
            FullHouse.SetActive(false);
            Flush.SetActive(false);
            Straight.SetActive(false);
            ThreeOfKind.SetActive(false);
            TwoPairs.SetActive(false);
            AcePair.SetActive(false);
            NilaiRoyalFlush.gameObject.SetActive(false);
            NilaiFiveOfKind.gameObject.SetActive(false);
            NilaiStraightFlush.gameObject.SetActive(false);
            NilaiFourOfKind.gameObject.SetActive(false);
            NilaiFullHouse.gameObject.SetActive(false);
            NilaiFlush.gameObject.SetActive(false);
            NilaiStraight.gameObject.SetActive(false);
            NilaiThreeOfKind.gameObject.SetActive(false);
            NilaiTwoPairs.gameObject.SetActive(false);
            NilaiAcePair.gameObject.SetActive(false);
            TombolCoinPlus.gameObject.SetActive(false);
            TombolCoinMinus.gameObject.SetActive(false);
            // TombolBet becomes clickable in Allnew. Original leaves it disabled.
            TombolBet.interactable = true;
            MenuPanel.instance.RoomMeja.gameObject.SetActive(true);
            // The room text selects a RoomMejaSprites index from 0 to 6: "10c", "20c", "50c",
            // "x2", "x5", "x10", "x20" in that order. Any other text leaves the sprite unchanged,
            // and the array needs seven entries.
            if (MenuPanel.instance.Room.text == "10c")
            {
                MenuPanel.instance.RoomMeja.sprite = MenuPanel.instance.RoomMejaSprites[0];
            }
            else if (MenuPanel.instance.Room.text == "20c")
            {
                MenuPanel.instance.RoomMeja.sprite = MenuPanel.instance.RoomMejaSprites[1];
            }
            else if (MenuPanel.instance.Room.text == "50c")
            {
                MenuPanel.instance.RoomMeja.sprite = MenuPanel.instance.RoomMejaSprites[2];
            }
            else if (MenuPanel.instance.Room.text == "x2")
            {
                MenuPanel.instance.RoomMeja.sprite = MenuPanel.instance.RoomMejaSprites[3];
            }
            else if (MenuPanel.instance.Room.text == "x5")
            {
                MenuPanel.instance.RoomMeja.sprite = MenuPanel.instance.RoomMejaSprites[4];
            }
            else if (MenuPanel.instance.Room.text == "x10")
            {
                MenuPanel.instance.RoomMeja.sprite = MenuPanel.instance.RoomMejaSprites[5];
            }
            else if (MenuPanel.instance.Room.text == "x20")
            {
                MenuPanel.instance.RoomMeja.sprite = MenuPanel.instance.RoomMejaSprites[6];
            }
        }

        // Cards 0 to 6 are spread from x -210 to 210 in steps of 70, alternating between y 7 and
        // -9. Cards 8 to 14 lie at y 3, from x -174 to 48 in steps of 37. Card 7 sits at (174, 3).
        // Every card uses the square scale (46, 46).
        Kartu[0].transform.localPosition = new Vector2(-210, 7);
        Kartu[0].transform.localScale = new Vector2(46, 46);
        Kartu[1].transform.localPosition = new Vector2(-140, -9);
        Kartu[1].transform.localScale = new Vector2(46, 46);
        Kartu[2].transform.localPosition = new Vector2(-70, 7);
        Kartu[2].transform.localScale = new Vector2(46, 46);
        Kartu[3].transform.localPosition = new Vector2(0, -9);
        Kartu[3].transform.localScale = new Vector2(46, 46);
        Kartu[4].transform.localPosition = new Vector2(70, 7);
        Kartu[4].transform.localScale = new Vector2(46, 46);
        Kartu[5].transform.localPosition = new Vector2(140, -9);
        Kartu[5].transform.localScale = new Vector2(46, 46);
        Kartu[6].transform.localPosition = new Vector2(210, 7);
        Kartu[6].transform.localScale = new Vector2(46, 46);
        Kartu[7].transform.localPosition = new Vector2(174, 3);
        Kartu[7].transform.localScale = new Vector2(46, 46);
        Kartu[8].transform.localPosition = new Vector2(-174, 3);
        Kartu[8].transform.localScale = new Vector2(46, 46);
        Kartu[9].transform.localPosition = new Vector2(-137, 3);
        Kartu[9].transform.localScale = new Vector2(46, 46);
        Kartu[10].transform.localPosition = new Vector2(-100, 3);
        Kartu[10].transform.localScale = new Vector2(46, 46);
        Kartu[11].transform.localPosition = new Vector2(-63, 3);
        Kartu[11].transform.localScale = new Vector2(46, 46);
        Kartu[12].transform.localPosition = new Vector2(-26, 3);
        Kartu[12].transform.localScale = new Vector2(46, 46);
        Kartu[13].transform.localPosition = new Vector2(11, 3);
        Kartu[13].transform.localScale = new Vector2(46, 46);
        Kartu[14].transform.localPosition = new Vector2(48, 3);
        Kartu[14].transform.localScale = new Vector2(46, 46);

        // As in Original, MulaiAllnewBackground runs only when no game type has been recorded yet.
        // Both branches store "Allnew".
        if (DataGlobal.instance.PilihanTipeGame == "")
        {
            // default pertamaka kali saat memulai permainan
            DataGlobal.instance.PilihanTipeGame = "Allnew";
            MenuPanel.instance.MulaiAllnewBackground();
        }
        else
        {
            DataGlobal.instance.PilihanTipeGame = "Allnew";
        }

        // Reverse tints: the Allnew selector is greyed to show it is active.
        TombolOriginal.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        TombolAllNew.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1f);

        // Must follow the PilihanTipeGame assignment above, because Change selects the background
        // from it.
        Change();
    }

    /// <summary>
    /// Picks the background from two values stored in DataGlobal. "OR" gives index 0 for Allnew and
    /// 2 for Original. "SP" gives index 1 for Allnew and 3 for Original. Any other background or
    /// type string leaves the current sprite unchanged. GambarBackground therefore needs at least
    /// four sprites.
    /// </summary>
    private void Change ()
    {
        if (DataGlobal.instance.PilihanBackground == "OR")
        {
            if (DataGlobal.instance.PilihanTipeGame == "Allnew")
            {
                MenuPanel.instance.Background.sprite = MenuPanel.instance.GambarBackground[0];
            }
            else if (DataGlobal.instance.PilihanTipeGame == "Original")
            {
                MenuPanel.instance.Background.sprite = MenuPanel.instance.GambarBackground[2];
            }
        }
        else if (DataGlobal.instance.PilihanBackground == "SP")
        {
            if (DataGlobal.instance.PilihanTipeGame == "Allnew")
            {
                MenuPanel.instance.Background.sprite = MenuPanel.instance.GambarBackground[1];
            }
            else if (DataGlobal.instance.PilihanTipeGame == "Original")
            {
                MenuPanel.instance.Background.sprite = MenuPanel.instance.GambarBackground[3];
            }
        }
    }
    #endregion
}
