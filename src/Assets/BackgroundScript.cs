/*
 * Spawns a row of ground tiles side by side, cycling through the prefabs, and slides every tile in
 * the container along x each frame. It stores the last spawned tile in lastGameObject, which
 * BackgroundMaxPositionController reads and replaces to recycle tiles.
 */
using UnityEngine;
using UnityEngine.Serialization;

public class BackgroundScript : MonoBehaviour
{
    public GameObject[] groundPrefabs;
    public GameObject groundContainer;

    public Vector3 start;
    public GameObject lastGameObject;
    public float speed;
    public int nbGrounds = 10;
    
    void Start()
    {
        Vector3 spawn = start;
        // Every tile is spaced by the first prefab's x scale, whichever prefab it uses.
        Vector3 translation = new Vector3(groundPrefabs[0].transform.localScale.x, 0, 0);
        int prefabIndex = 0;
        for (int i = 0; i < nbGrounds; i++)
        {
            lastGameObject = Instantiate(groundPrefabs[prefabIndex], spawn, Quaternion.identity, groundContainer.transform);
            spawn += translation; 
            // The prefab index wraps around, so with three prefabs it goes 0, 1, 2, 0, and so on.
            prefabIndex = (prefabIndex+1)%groundPrefabs.Length;
        }
    }

    void Update()
    {
        var translation = new Vector3(speed * Time.deltaTime, 0, 0);
        foreach (Transform child in groundContainer.transform)
        {
            child.Translate(translation);
        }
    }
}
