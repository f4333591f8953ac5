using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sits on the main camera: shows the coin total and starts the game from the play prompt.
/// </summary>
public class tapToPlay : MonoBehaviour
{
    public Text coinsText;

    public choseChracter menu;

    private void Start()
    {
        updateCoins();
    }

    /// <summary>
    /// Hides the play prompt once the menu is closed. choseChracter shows it again in the Update
    /// that starts the game, so it is hidden here, in the frames after.
    /// </summary>
    private void Update()
    {
        if (!menu.enabled)
        {
            menu.tapTopPlay.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the saved "totalCoins" on the coin text.
    /// </summary>
    public void updateCoins()
    {
        coinsText.text = PlayerPrefs.GetInt("totalCoins").ToString();
    }

    /// <summary>
    /// Saves the centred character's name as "chosenCharacter", which choseChracter centres at the
    /// next launch, and closes the menu. Starts nothing while the locked slot is centred.
    /// </summary>
    public void startGame()
    {
        if (menu.startGame)
        {
            return;
        }
        foreach (GameObject item in menu.jelly)
        {
            if (item.transform.position.x == 0f)
            {
                PlayerPrefs.SetString("chosenCharacter", item.name);
                PlayerPrefs.Save();
            }
        }
        menu.enabled = false;
    }
}
