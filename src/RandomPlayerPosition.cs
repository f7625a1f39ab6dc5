/*
 * When the object starts, moves the assigned player to one of ten fixed spawn points, picked
 * uniformly at random from a table chosen by the active scene's name. Only small_sand and
 * medium_sand have tables, so in any other scene the player keeps the position it was placed at.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class RandomPlayerPosition : MonoBehaviour
{
    public GameObject player;
    /// <summary>
    /// Start fills this for the matching scene, writing all ten slots before one is picked, so no
    /// slot is left at the default zero vector.
    /// </summary>
    Vector3[] spawnPositions = new Vector3[10];

    void Start()
    {
        if(SceneManager.GetActiveScene().name == "small_sand") {
            spawnPositions[0] = new Vector3(0f, 11f, 0f);
            spawnPositions[1] = new Vector3(9f, 11f, 13f);
            spawnPositions[2] = new Vector3(13f, 11f, -4f);
            spawnPositions[3] = new Vector3(-9f, 11f, -9f);
            spawnPositions[4] = new Vector3(-9f, 11f, 9f);
            spawnPositions[5] = new Vector3(-4f, 11f, 4f);
            spawnPositions[6] = new Vector3(9f, 11f, 9f);
            spawnPositions[7] = new Vector3(0f, 11f, -9f);
            spawnPositions[8] = new Vector3(13f, 11f, -9f);
            spawnPositions[9] = new Vector3(-13f, 11f, -9f);
            // The int overload of Random.Range excludes the upper bound, so it returns 0 to 9,
            // which is a valid index for every slot.
            int random = Random.Range(0, 10);
            player.transform.position = spawnPositions[random];
        }
        else if(SceneManager.GetActiveScene().name == "medium_sand") {
            spawnPositions[0] = new Vector3(0f, 11f, 0f);
            spawnPositions[1] = new Vector3(-9f, 11f, 9f);
            spawnPositions[2] = new Vector3(9f, 11f, 9f);
            spawnPositions[3] = new Vector3(9f, 11f, -9f);
            spawnPositions[4] = new Vector3(-9f, 11f, -9f);
            spawnPositions[5] = new Vector3(2f, 11f, 13f);
            spawnPositions[6] = new Vector3(-13f, 11f, 6f);
            spawnPositions[7] = new Vector3(-9f, 11f, -13f);
            spawnPositions[8] = new Vector3(13f, 11f, -13f);
            spawnPositions[9] = new Vector3(13f, 11f, 7f);
            int random = Random.Range(0, 10);
            player.transform.position = spawnPositions[random];
        }

    }


}
