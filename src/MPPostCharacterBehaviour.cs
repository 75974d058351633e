/*
 * Builds the 3D character shown on one player's post-game multiplayer panel and animates it by the
 * match result. Awake instantiates the garage character for either the opponent's bike or the
 * locally selected bike, positions it under this object and caches its Animator. Start reads the
 * outcome from the grandparent panel and starts the animation on one side only. Update then holds
 * the pose once the clip is almost finished, so Start and Update depend on the Animator found in
 * Awake.
 */
using UnityEngine;

public class MPPostCharacterBehaviour : MonoBehaviour
{
    public bool opponent;

    MPInfoPanelPlayer mPInfo;
    GameObject prefab;

    Animator characterAnim;

    void Awake()
    {
        // The parent must carry the info panel; without it no character is spawned.
        mPInfo = transform.parent.GetComponent<MPInfoPanelPlayer>();
        if (mPInfo != null)
        {
            if (opponent)
            {
                // Resolves the opponent's bike by ID, takes its garage image and asks the
                // character manager for the matching prefab.
                prefab = Instantiate(GarageCharacterManager.ReturnGarageChar(BikeLineupManager.data.GetBikeByID(MultiplayerManager.CurrentOpponent.BikeID).BikeGarageRecord.GarageImage));
                // Setting the parent keeps the world position, so the local position and scale
                // below are what place the model inside the panel.
                prefab.transform.parent = transform;

                prefab.transform.localPosition = new Vector3(0, -130, -200);

                prefab.transform.localScale = new Vector3(80, 80, 80);

                // The pose is chosen by substrings of the instance name, which still match after
                // Instantiate adds "(Clone)"; each of the four cases also sets the Shadow child's
                // offset and world rotation.
                if (prefab.name.Contains("Iceman"))
                {
                    if (prefab.name.Contains("Board"))
                    {
                        prefab.transform.eulerAngles = new Vector3(350, 48, 350);
                        prefab.transform.Find("Shadow").transform.localPosition = new Vector3(-0.3f, 0.7f, 0);
                        prefab.transform.Find("Shadow").transform.eulerAngles = new Vector3(0, 0, 0);
                    }

                    else
                    {
                        prefab.transform.eulerAngles = new Vector3(7, 125, 350);

                        prefab.transform.Find("Shadow").transform.localPosition = new Vector3(-0.5f, 0.6f, -0.2f);
                        prefab.transform.Find("Shadow").transform.eulerAngles = new Vector3(0, 0, 0);
                    }
                }

                else
                {
                    if (prefab.name.Contains("Board"))
                    {
                        prefab.transform.eulerAngles = new Vector3(8, 140, 350);
                        prefab.transform.Find("Shadow").transform.localPosition = new Vector3(-0.5f, 0.5f, -0.4f);
                        prefab.transform.Find("Shadow").transform.eulerAngles = new Vector3(0, 30, 0);
                    }

                    else
                    {
                        prefab.transform.eulerAngles = new Vector3(5, 175, 0);
                        prefab.transform.Find("Shadow").transform.localPosition = new Vector3(-0.5f, 0.5f, -1.4f);
                        prefab.transform.Find("Shadow").transform.eulerAngles = new Vector3(0, 30, 0);
                    }
                }
            }

            else
            {
                prefab = Instantiate(GarageCharacterManager.ReturnGarageChar(BikeLineupManager.data.GetSelected().BikeGarageRecord.GarageImage));
                prefab.transform.parent = transform;

                prefab.transform.localPosition = new Vector3(0, -130, -200);

                prefab.transform.localScale = new Vector3(80, 80, 80);
            }

            characterAnim = prefab.transform.Find("Char").GetComponent<Animator>();

            // skiUser is true unless the first child's name contains "Board".
            characterAnim.SetBool("skiUser", !(transform.GetChild(0).name.Contains("Board")));
        }

        else
        {
            Debug.Log("Couldn't get MP Info");
        }
    }

    void Start()
    {
        MultiplayerPostGameBehaviour multiGameBehaviour = transform.parent.parent.GetComponent<MultiplayerPostGameBehaviour>();

        // Outcome -1 animates the opponent and 1 the local player; any other value, such as 0,
        // leaves both characters still.
        switch (multiGameBehaviour.Outcome)
        {
            case -1:
                if (opponent)
                {
                    characterAnim.SetInteger("animation", 1);
                    characterAnim.SetBool("stayStill", false);
                }
                break;
            case 1:
                if (!opponent)
                {
                    characterAnim.SetInteger("animation", 1);
                    characterAnim.SetBool("stayStill", false);
                }
                break;
        }

    }

    // Update is called once per frame
    void Update()
    {
        // Once layer 0's current state is more than 95% played, stayStill freezes the character.
        if (characterAnim.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.95f)
        {
            characterAnim.SetBool("stayStill", true);
        }
    }
}
