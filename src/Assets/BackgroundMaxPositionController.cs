using UnityEngine;

public class BackgroundMaxPositionController : MonoBehaviour
{
    private BackgroundScript _backgroundScript;
    private GameObject _player;
    private bool _gravityApplied = false;
    
    // Start is called before the first frame update
    void Start()
    {
        _backgroundScript = FindObjectOfType<BackgroundScript>();
        _player = GameObject.Find("Player");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Each ground piece that hits this collider jumps to the end of the row, so the row repeats
    /// forever.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        // Gravity is turned on for the player only on the first collision.
        if (!_gravityApplied)
        {
            _player.GetComponent<Rigidbody>().useGravity = true;
            _gravityApplied = true;
        }
        // le vecteur pour la translation du ground
        var vec = _backgroundScript.lastGameObject.transform.position;
        // Read before lastGameObject is reassigned below: old last x plus its width, e.g. 20 + 10
        // = 30.
        vec += new Vector3(_backgroundScript.lastGameObject.transform.localScale.x,0, 0);
        
        // le transform du collider entrant
        var t = collision.gameObject.transform.parent;
        
        // on change le last game object pour que les autre grounds puisse avancer
        _backgroundScript.lastGameObject = t.gameObject;
        
        // nous permet de bouger le ground pour qu'il se repete pour simuler l'infini.
        t.position = vec;
    }
}
