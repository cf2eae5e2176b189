using UnityEngine;
using UnityEngine.UIElements;

public class SpeedController : MonoBehaviour
{
    public float speed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Moves speed units per second along local x; a negative speed moves left.
        gameObject.transform.Translate(new Vector3(speed * Time.deltaTime, 0, 0));
    }
}
