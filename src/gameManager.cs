/*
 * Holds game-wide settings as public, non-readonly static fields, so any class can read them or
 * change them at runtime, and every reader sees the change. choseChracter reads characterPrice as
 * the coin cost of each character unlock.
 */
using UnityEngine;

public static class gameManager
{
    /// <summary>
    /// choseChracter subtracts this from "totalCoins" only when the balance is at least this
    /// amount, so exactly 30 coins is enough for an unlock.
    /// </summary>
    public static int characterPrice = 30;

    public static int coinsCount = 1;

    public static float waterSpeed = 1.25f;

    public static float characterJumpForce = 17f;

    public static Color32[] cameraColor = new Color32[]
    {
        new Color32(152, 214, byte.MaxValue, byte.MaxValue),
        new Color32(byte.MaxValue, 225, 115, byte.MaxValue),
        new Color32(byte.MaxValue, 171, 98, byte.MaxValue),
        new Color32(46, 204, 113, byte.MaxValue),
        new Color32(155, 89, 182, byte.MaxValue),
        new Color32(231, 76, 60, byte.MaxValue),
        new Color32(byte.MaxValue, byte.MaxValue, 0, byte.MaxValue),
        new Color32(0, byte.MaxValue, 51, byte.MaxValue),
        new Color32(byte.MaxValue, 0, 0, byte.MaxValue),
        new Color32(0, byte.MaxValue, byte.MaxValue, byte.MaxValue),
        new Color32(byte.MaxValue, 0, byte.MaxValue, byte.MaxValue),
        new Color32(75, 0, 130, byte.MaxValue),
        new Color32(157, 0, byte.MaxValue, byte.MaxValue),
        new Color32(65, 105, 225, byte.MaxValue)
    };

    /// <summary>
    /// Six entries. Although pod2AnimationSpeed holds the same values, it is a separate array, so
    /// writing to one leaves the other unchanged.
    /// </summary>
    public static float[] pod1AnimationSpeed = new float[] { 2.3f, 2.2f, 1.6f, 2.4f, 1.9f, 2.7f };

    public static float[] pod2AnimationSpeed = new float[] { 2.3f, 2.2f, 1.6f, 2.4f, 1.9f, 2.7f };

    /// <summary>
    /// The newline splits the name over two lines wherever it is displayed.
    /// </summary>
    public static string gameName = "Sweet\nJump";

    public static string rateUrl = "https://play.google.com/store/apps/details?id=com.example.SweetJump";

    public static string leaderBoardId = "YOUR_LEADERBOARD_ID";

    public static string admobBannerID = "YOUR_ADMOB_BANNER_ID";

    public static string admobInterstitiaID = "YOUR_ADMOB_INTERSTITIAL_ID";

    public static string addmobBannerPosition = "bottom";

    public static int showAdAfterDeathTimes = 3;

    public static string achievement20Jump = "YOUR_ACHIEVEMENT_20_JUMP_ID";

    public static string achievement40Jump = "YOUR_ACHIEVEMENT_40_JUMP_ID";

    public static string achievement80Jump = "YOUR_ACHIEVEMENT_80_JUMP_ID";

    public static string achievement150Jump = "YOUR_ACHIEVEMENT_150_JUMP_ID";

    public static string achievement300Jump = "YOUR_ACHIEVEMENT_300_JUMP_ID";
}
