/*
 * Drives the object with the arrow keys: Update sets a signed speed and turns the object, and
 * FixedUpdate moves it along its own forward axis by that speed.
 */
using UnityEngine;

public class Player1 : MonoBehaviour {
    public float speed;



    void FixedUpdate () {
        transform.Translate (0f, 0f, speed * Time.deltaTime, Space.Self);

    }

    void Update () {
        if (Input.GetKey (KeyCode.UpArrow)) {
            speed = 10.0f;
        }

        if (Input.GetKeyUp (KeyCode.UpArrow)) {
            speed = 0.0f;
        }

        // If both keys are held, this check runs later, so speed ends at -10.
        if (Input.GetKey (KeyCode.DownArrow)) {
            speed = -10.0f;
        }

        if (Input.GetKeyUp (KeyCode.DownArrow)) {
            speed = 0.0f;
        }

        if (Input.GetKey (KeyCode.LeftArrow)) {
            transform.Rotate (0f, -0.5f, 0f);
        }

        if (Input.GetKey (KeyCode.RightArrow)) {
            transform.Rotate (0f, 0.5f, 0f);
        }
    }
}
