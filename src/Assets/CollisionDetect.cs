/*
 * Ends the run when the player hits an obstacle. A collider tagged "engel" leads to scene 3 and
 * one tagged "lav" leads to scene 4. In both cases the player is hidden, moved back to the start
 * position and the linked Movement component is disabled, so forward motion, scoring and steering
 * stop. Start activates the player and places it at that same start position.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class CollisionDetect : MonoBehaviour
{

    public Movement movement;

    List<GameObject> activeTiles;
    public GameObject player;

    // Start is called before the first frame update
    void Start()
    {

        activeTiles = new List<GameObject>();
        player.SetActive(true);
        player.transform.position = new Vector3(0f, 1.82f, 0);
    }


    private void OnCollisionEnter(Collision collisionInfo)
    {

        // Tag comparison is exact and case-sensitive, and collisions with any other tag are
        // ignored.
        if (collisionInfo.collider.tag == "engel")
        {
            player.SetActive(false);
            // LoadScene takes effect in the next frame, so the reset lines below still run on the
            // current objects.
            SceneManager.LoadScene(3);
            player.transform.position = new Vector3(0f, 1.82f, 0);
            movement.enabled = false;

            if (activeTiles.Count > 0)
            {
                Destroy(activeTiles[0]);
                activeTiles.RemoveAt(0);
            }

        }

        else if (collisionInfo.collider.tag == "lav")
        {
            player.SetActive(false);
            SceneManager.LoadScene(4);
            player.transform.position = new Vector3(0f, 1.82f, 0);
            movement.enabled = false;

            if (activeTiles.Count > 0)
            {
                Destroy(activeTiles[0]);
                activeTiles.RemoveAt(0);
            }


        }

    }

}
