/*
 * Sets the static ParkingTrigger.Isouter_RightCollider to true when a Player-tagged object enters
 * this trigger, and to false when it exits.
 */
using UnityEngine;

public class Parking_Right : MonoBehaviour {

	public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            ParkingTrigger.Isouter_RightCollider = true;
        }
    }
     public void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // Resetting on exit keeps the flag current.
            ParkingTrigger.Isouter_RightCollider = false;
        }
    }
}
