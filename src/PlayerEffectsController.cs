/*
 * Spawns a hit effect chosen by number at a world position, plays a hit sound through the
 * GameManager and destroys the effect after two seconds. Each call loads its prefab from Resources
 * by path. Number 7 instead spawns the level-complete effect with no sound and no timed removal.
 * The hit sound depends on the name of the object tagged Player.
 */
using UnityEngine;

public class PlayerEffectsController : MonoBehaviour
{
    public void HitEffects(int effectNo, Vector3 effectPos)
    {
        GameObject spawner;

        switch (effectNo)

        {
            case 1:
                // The Resources.Load result is cast to GameObject, so the prefab at this path must
                // be a GameObject.
                spawner = (GameObject)Instantiate(Resources.Load("Effects/Hit/Bam"), effectPos, Quaternion.identity);
                HitSound();
                Destroy(spawner, 2);
                break;

            case 2:
                spawner = (GameObject)Instantiate(Resources.Load("Effects/Hit/Poof"), effectPos, Quaternion.identity);
                HitSound();
                Destroy(spawner, 2);
                break;

            case 3:
                spawner = (GameObject)Instantiate(Resources.Load("Effects/Hit/Pow"), effectPos, Quaternion.identity);
                HitSound();
                Destroy(spawner, 2);
                break;

            // Case 4 loads the same Pow effect as case 3.
            case 4:
                spawner = (GameObject)Instantiate(Resources.Load("Effects/Hit/Pow"), effectPos, Quaternion.identity);
                HitSound();
                Destroy(spawner, 2);
                break;

            case 5:
                spawner = (GameObject)Instantiate(Resources.Load("Effects/Hit/Wham"), effectPos, Quaternion.identity);
                HitSound();
                Destroy(spawner, 2);
                break;

            case 6:
                spawner = (GameObject)Instantiate(Resources.Load("Effects/Hit/Splat"), effectPos, Quaternion.identity);
                HitSound();
                Destroy(spawner, 2);
                break;

            case 7:
                // No new level-complete effect is spawned while any object with this tag exists.
                if (!GameObject.FindGameObjectWithTag("LevelCompleteFirework"))
                {
                    spawner = (GameObject)Instantiate(Resources.Load("Effects/LevelComp"), effectPos, Quaternion.identity);
                }
                break;

            // Any number outside 1–7, such as 0 or 8, gets the same Bam effect as case 1.
            default:
                spawner = (GameObject)Instantiate(Resources.Load("Effects/Hit/Bam"), effectPos, Quaternion.identity);
                HitSound();
                Destroy(spawner, 2);
                break;
        }
    }

    private void HitSound()
    {
        // Needs an object tagged Player in the scene when a hit sound plays.
        Transform playerTransform = GameObject.FindGameObjectWithTag("Player").transform;

        // Names containing Cheif or Pink select the female hit sound, and all other names select
        // the male one.
        if (playerTransform.name.Contains("Cheif") || playerTransform.name.Contains("Pink"))
        {
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.GETHITFEMALE);
        }
        else
        {
            SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.GETHITMALE);
        }
    }
}
