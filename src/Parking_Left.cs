/*
 * Mirrors whether a Player-tagged object is in this trigger into the static
 * ParkingTrigger.Isouter_LeftCollider flag.
 */
using UnityEngine;

public class Parking_Left : MonoBehaviour {

	public void OnTriggerEnter(Collider other)
    {
        // Objects with other tags leave the flag untouched.
        if (other.gameObject.tag == "Player")
        {
            ParkingTrigger.Isouter_LeftCollider = true;
        }
    }
     public void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            ParkingTrigger.Isouter_LeftCollider = false;
        }
    }
}
