using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class CollisionDetect : MonoBehaviour
{

    public Movement a1;

    List<GameObject> activeTiles;
    public GameObject a3;

    // Start is called before the first frame update
    void Start()
    {

        activeTiles = new List<GameObject>();
        a3.SetActive(true);
        a3.transform.position = new Vector3(0f, 1.82f, 0);
    }


    private void OnCollisionEnter(Collision collisionInfo)
    {

        if (collisionInfo.collider.tag == "engel")
        {
            a3.SetActive(false);
            SceneManager.LoadScene(3);
            a3.transform.position = new Vector3(0f, 1.82f, 0);
            a1.enabled = false;

            if (activeTiles.Count > 0)
            {
                Destroy(activeTiles[0]);
                activeTiles.RemoveAt(0);
            }

        }

        else if (collisionInfo.collider.tag == "lav")
        {
            a3.SetActive(false);
            SceneManager.LoadScene(4);
            a3.transform.position = new Vector3(0f, 1.82f, 0);
            a1.enabled = false;

            if (activeTiles.Count > 0)
            {
                Destroy(activeTiles[0]);
                activeTiles.RemoveAt(0);
            }


        }

    }

}
