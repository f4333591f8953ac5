/*
 * Replays launches and taps through menuScene.Run and compares the state lines it returns: index 0
 * is after the launch, and each later index is after one tap. Run clears the static scene and
 * PlayerPrefs first, so each test starts alone, and whatever the last Run left behind can still be
 * read afterwards.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The menu's jobs, each through the scene that the example builds.
/// </summary>
public class menuTests
{
    /// <summary>
    /// Ends a line where nothing was bought, selected or chosen; the trailing space is where the
    /// empty chosenCharacter would go.
    /// </summary>
    private const string Fresh = " | menu open | character 0, totalCoins 0, selectedCharacter 0, chosenCharacter ";

    [Fact]
    public void FirstLaunchCentresTheSceneCharacter()
    {
        Assert.Equal("jelly0 0, questionMark(Clone) 1.5 | coins 0 | prompt play" + Fresh, menuScene.Run()[0]);
    }

    [Fact]
    public void LaunchSpawnsTheUnlockedAndCentresTheChosen()
    {
        Assert.StartsWith("jelly0 -3, jelly1(Clone) -1.5, jelly2(Clone) 0, jelly3(Clone) 1.5 | coins 0 | prompt play |", menuScene.Run("character=3", "chosenCharacter=jelly2(Clone)")[0]);
    }

    [Fact]
    public void BrowseMovesOneStepAndThePromptFollows()
    {
        // With the 1080 by 1920 camera at the origin, a tap at 0.83 lands at x = (0.83 - 0.5) ×
        // 5.625 ≈ 1.86, inside the unit box at 1.5. A tap at 0.17 lands near -1.86, on the box at
        // -1.5.
        List<string> lines = menuScene.Run("0.83", "0.17");
        Assert.Equal("jelly0 -1.5, questionMark(Clone) 0 | coins 0 | prompt unlock" + Fresh, lines[1]);
        Assert.Equal("jelly0 0, questionMark(Clone) 1.5 | coins 0 | prompt play" + Fresh, lines[2]);
    }

    [Fact]
    public void UnlockBuysTheCentredSlotAndSelectStoresTheCount()
    {
        List<string> lines = menuScene.Run("totalCoins=100", "0.83", "0.5", "0.5");
        // Coins go from 100 to 70 here, 30 coins leave 0 in LastUnlock, and 29 buy nothing, so an
        // unlock costs 30.
        Assert.Equal("jelly0 -1.5, jelly1(Clone) 0, questionMark(Clone) 1.5 | coins 70 | prompt play | menu open | character 1, totalCoins 70, selectedCharacter 0, chosenCharacter ", lines[2]);
        Assert.EndsWith("selectedCharacter 1, chosenCharacter ", lines[3]);
    }

    [Fact]
    public void UnlockWithTooFewCoinsBuysNothing()
    {
        Assert.StartsWith("jelly0 -1.5, questionMark(Clone) 0 | coins 29 | prompt unlock | menu open | character 0, totalCoins 29,", menuScene.Run("totalCoins=29", "0.83", "0.5")[2]);
    }

    [Fact]
    public void LastUnlockRemovesTheLockedSlot()
    {
        List<string> lines = menuScene.Run("character=2", "totalCoins=30", "chosenCharacter=jelly2(Clone)", "0.83", "0.5");
        Assert.StartsWith("jelly0 -4.5, jelly1(Clone) -3, jelly2(Clone) -1.5, jelly3(Clone) 0 | coins 0 | prompt play | menu open | character 3,", lines[2]);
    }

    [Fact]
    public void PlaySavesTheCentredCharacterAndClosesTheMenu()
    {
        Assert.EndsWith("prompt none | menu closed | character 1, totalCoins 0, selectedCharacter 0, chosenCharacter jelly1(Clone)", menuScene.Run("character=1", "0.83", "play")[2]);
    }

    [Fact]
    public void PlayWhileTheLockedSlotIsCentredStartsNothing()
    {
        Assert.EndsWith("prompt unlock" + Fresh, menuScene.Run("0.83", "play")[2]);
        // Uses the camera that the last Run left in the scene and calls startGame directly,
        // without a tap.
        Camera.main.GetComponent<tapToPlay>().startGame();
        Assert.Equal("", PlayerPrefs.GetString("chosenCharacter"));
        Assert.True(Camera.main.GetComponent<tapToPlay>().menu.enabled);
    }
}
