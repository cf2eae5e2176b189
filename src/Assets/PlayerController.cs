/*
 * Moves the object in the x-y plane from the Horizontal and Vertical input axes, scaled by frame
 * time.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        float x = Input.GetAxis("Horizontal") / 40 ;
        float y = Input.GetAxis("Vertical") / 40;
        gameObject.transform.Translate(new Vector3(x * Time.deltaTime, y * Time.deltaTime));
    }
}
