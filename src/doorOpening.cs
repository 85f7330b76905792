/*
 * Swings a door toward an open or closed yaw each frame, and the F key toggles the target only
 * while an object tagged Player is inside its trigger.
 */
using UnityEngine;

public class doorOpening : MonoBehaviour
{
    float smooth = 2.0f;
    float DoorOpenAngle = 90.0f;
    /// <summary>
    /// Never assigned, so the closed angle is 0 degrees.
    /// </summary>
    float DoorCloseAngle;
    bool open;
    bool enter;

    // Update is called once per frame
    void Update()
    {
        if (open)
        {
            Quaternion targetRotation = Quaternion.Euler(0, DoorOpenAngle, 0);
            // Slerp with t = deltaTime × 2 eases the door in, covering about 2% of the remaining
            // angle per frame at 100 fps.
            transform.localRotation = Quaternion.Slerp(transform.localRotation, targetRotation, Time.deltaTime * smooth);
        }
        if (!open)
        {
            Quaternion targetRotation = Quaternion.Euler(0, DoorCloseAngle, 0);
            transform.localRotation = Quaternion.Slerp(transform.localRotation, targetRotation, Time.deltaTime * smooth);
        }
        if (enter && Input.GetKeyDown("f"))
        {
            open = !open;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        Debug.Log("Door Collided");
        if (other.gameObject.tag == "Player")
        {
            enter = true;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            enter = false;
        }
    }
}
