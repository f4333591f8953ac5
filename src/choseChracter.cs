/*
 * Runs a character-select row. Start spawns the character prefabs allowed by the saved "character"
 * value, plus a locked placeholder while that value is below 3, spaced 1.5 apart along x. It then
 * collects every "jellyCube"-tagged object into jelly and shifts the row until the saved chosen
 * character sits at x = 0. Each frame Update raycasts any click. Clicking the placeholder at x = 0
 * spends coins to unlock the next character; clicking any other cube makes MoveJellys fill
 * startPos/newPos, which Update then animates while moveActive is set. Whichever cube rests at x =
 * 0 decides whether the play or unlock UI shows, and CheckJellys must be rerun whenever cubes are
 * created or destroyed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class choseChracter : MonoBehaviour
{
    /// <summary>
    /// Target position for each jelly entry by index, filled by MoveJellys; Update only animates
    /// while this array and startPos both match jelly.Count.
    /// </summary>
    public Vector3[] newPos;

    public Vector3[] startPos;

    public bool getPosActive = true;

    public GameObject lockedCharacter;

    public GameObject tapTopPlay;

    public GameObject unlockCharacter;

    public GameObject[] characterJelly;

    public GameObject[] characters;

    /// <summary>
    /// Offset for the current slide, set to -1.5 or +1.5 by MoveJellys and reset to 0 once the
    /// targets are computed.
    /// </summary>
    public float xPos;

    public bool startGame;

    /// <summary>
    /// True while a slide is running; Update ignores clicks on non-centred cubes meanwhile and
    /// clears this when a cube lands on x = 0.
    /// </summary>
    public bool moveActive;

    public int x;

    /// <summary>
    /// Left by Start at the saved character's index, or at jelly.Count if none matches; MoveJellys
    /// declares its own local i and does not touch this field.
    /// </summary>
    public int i;

    public List<GameObject> jelly;

    /// <summary>
    /// Kept as a field so MoveJellys can read the collider from the click that Update just raycast.
    /// </summary>
    private RaycastHit hit;

    private Ray ray;

    public float xPosition;

    public int xWhile;

    private int ind;

    private void Start()
    {
        unlockCharacter.SetActive(false);
        // Example: a saved value of 2 places characterJelly[1] at x 1.5 and characterJelly[2] at x
        // 3, with the locked placeholder at x 4.5. Any value outside 0–3 spawns nothing.
        if (PlayerPrefs.GetInt("character") == 0)
        {
            Instantiate(lockedCharacter, new Vector3(1.5f, 0f, 5.7f), Quaternion.Euler(-90f, -180f, 0f));
        }
        else if (PlayerPrefs.GetInt("character") == 1)
        {
            Instantiate(characterJelly[PlayerPrefs.GetInt("character")], new Vector3(1.5f, 0f, 5.7f), Quaternion.Euler(0f, 180f, 0f));
            Instantiate(lockedCharacter, new Vector3(3f, 0f, 5.7f), Quaternion.Euler(-90f, -180f, 0f));
        }
        else if (PlayerPrefs.GetInt("character") == 2)
        {
            Instantiate(characterJelly[PlayerPrefs.GetInt("character") - 1], new Vector3(1.5f, 0f, 5.7f), Quaternion.Euler(0f, 180f, 0f));
            Instantiate(characterJelly[PlayerPrefs.GetInt("character")], new Vector3(3f, 0f, 5.7f), Quaternion.Euler(0f, 180f, 0f));
            Instantiate(lockedCharacter, new Vector3(4.5f, 0f, 5.7f), Quaternion.Euler(-90f, -180f, 0f));
        }
        else if (PlayerPrefs.GetInt("character") == 3)
        {
            Instantiate(characterJelly[PlayerPrefs.GetInt("character") - 2], new Vector3(1.5f, 0f, 5.7f), Quaternion.Euler(0f, 180f, 0f));
            Instantiate(characterJelly[PlayerPrefs.GetInt("character") - 1], new Vector3(3f, 0f, 5.7f), Quaternion.Euler(0f, 180f, 0f));
            Instantiate(characterJelly[PlayerPrefs.GetInt("character")], new Vector3(4.5f, 0f, 5.7f), Quaternion.Euler(0f, 180f, 0f));
        }
        jelly = new List<GameObject>();
        CheckJellys();
        xPos = 0f;
        jelly.Clear();
        characters = GameObject.FindGameObjectsWithTag("jellyCube");
        foreach (GameObject item in characters)
        {
            jelly.Add(item);
        }
        // Leaves i at the first list entry whose name matches the saved "chosenCharacter", or at
        // jelly.Count when none does (nothing saved yet): then nothing shifts.
        for (i = 0; i < jelly.Count && jelly[i].name != PlayerPrefs.GetString("chosenCharacter"); i++)
        {
        }
        // Each pass moves every cube 1.5 left. Example: a chosen cube at x 3 takes two passes (3 →
        // 1.5 → 0).
        while (i < jelly.Count && jelly[i].transform.position.x != 0f)
        {
            for (int j = 0; j < jelly.Count; j++)
            {
                jelly[j].transform.position = new Vector3(jelly[j].transform.position.x - 1.5f, jelly[j].transform.position.y, jelly[j].transform.position.z);
            }
        }
    }

    private void Update()
    {
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Input.GetMouseButtonDown(0))
        {
            if (Physics.Raycast(ray, out hit))
            {
                // Only colliders on listed cubes react; other hits do nothing.
                if (hit.collider != null && jelly.Contains(hit.collider.gameObject))
                {
                    // Example: with 45 coins and the price of 30, the balance drops to 15 and
                    // "character" rises by one.
                    if (hit.collider.transform.position.x == 0f && hit.collider.name == "questionMark(Clone)" && PlayerPrefs.GetInt("character") <= 3 && PlayerPrefs.GetInt("totalCoins") >= gameManager.characterPrice)
                    {
                        PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") - gameManager.characterPrice);
                        Camera.main.GetComponent<tapToPlay>().updateCoins();
                        PlayerPrefs.SetInt("character", PlayerPrefs.GetInt("character") + 1);
                        PlayerPrefs.Save();
                        // The new character takes the placeholder's slot, the placeholder moves
                        // one slot right, and CheckJellys adds the new cube to the list.
                        Instantiate(characterJelly[PlayerPrefs.GetInt("character")], new Vector3(hit.collider.transform.position.x, 0f, 5.7f), Quaternion.Euler(0f, 180f, 0f));
                        hit.collider.transform.position = new Vector3(hit.collider.transform.position.x + 1.5f, hit.collider.transform.position.y, hit.collider.transform.position.z);
                        CheckJellys();
                    }
                    else if (!moveActive)
                    {
                        MoveJellys();
                    }
                }
            }
            else if (EventSystem.current.IsPointerOverGameObject())
            {
                Camera.main.GetComponent<tapToPlay>().startGame();
            }
        }
        if (PlayerPrefs.GetInt("character") >= 3)
        {
            Destroy(GameObject.Find("questionMark(Clone)"));
            CheckJellys();
        }
        // The cube at exactly x = 0 picks the UI. A character shows tap-to-play; the placeholder
        // shows the unlock prompt. Mid-slide, when no cube sits at 0, the UI is left as it was.
        foreach (GameObject item in jelly)
        {
            if (item.transform.position.x == 0f)
            {
                if (item.gameObject.name != "questionMark(Clone)")
                {
                    startGame = false;
                    tapTopPlay.SetActive(true);
                    unlockCharacter.SetActive(false);
                }
                else
                {
                    startGame = true;
                    tapTopPlay.SetActive(false);
                    unlockCharacter.SetActive(true);
                }
            }
        }
        // Every cube moves the same distance at 7 units per second, so all of them arrive
        // together. MoveTowards returns the target exactly, so the cube aimed at x = 0 ends the
        // slide.
        if (startPos.Length == jelly.Count && newPos.Length == jelly.Count && moveActive)
        {
            for (int j = 0; j < jelly.Count; j++)
            {
                jelly[j].transform.position = Vector3.MoveTowards(jelly[j].transform.position, newPos[j], 7f * Time.deltaTime);
                if (jelly[j].transform.position.x == 0f)
                {
                    moveActive = false;
                }
            }
        }
    }

    public void CheckJellys()
    {
        jelly.Clear();
        characters = GameObject.FindGameObjectsWithTag("jellyCube");
        foreach (GameObject item in characters)
        {
            jelly.Add(item);
        }
    }

    /// <summary>
    /// The row shifts one slot toward the side opposite the click's screen half. Example: a click
    /// in the right half gives xPos -1.5, so a cube at 1.5 gets a target of 0. At exactly 0.5
    /// nothing shifts and moveActive stays unchanged.
    /// </summary>
    private void MoveJellys()
    {
        Vector3 viewportPoint = Camera.main.ScreenToViewportPoint(Input.mousePosition);
        if (hit.collider.transform.position.x != 0f)
        {
            if (viewportPoint.x > 0.5f)
            {
                xPos += -1.5f;
                moveActive = true;
            }
            else if (viewportPoint.x < 0.5f)
            {
                xPos += 1.5f;
                moveActive = true;
            }
            startPos = new Vector3[jelly.Count];
            newPos = new Vector3[jelly.Count];
            for (int i = 0; i < jelly.Count; i++)
            {
                startPos[i] = jelly[i].transform.position;
                newPos[i] = new Vector3(startPos[i].x + xPos, startPos[i].y, startPos[i].z);
            }
            xPos = 0f;
        }
        else
        {
            // Clicking the centred cube copies the saved "character" value into
            // "selectedCharacter".
            PlayerPrefs.SetInt("selectedCharacter", PlayerPrefs.GetInt("character"));
            PlayerPrefs.Save();
        }
    }
}
