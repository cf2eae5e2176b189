using UnityEngine;

/// <summary>
/// Scrolls this object left at one unit per second along its local x axis.
/// </summary>
public class BackgroundManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // change la position du background pour le simuler le mouvement
        transform.Translate(new Vector3(-Time.deltaTime, 0, 0));
    }
}
