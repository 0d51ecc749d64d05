/*
 * Sets the static ParkingTrigger.Isouter_topCollider on entry, and clears it on exit, of an object
 * tagged Player in this trigger.
 */
using UnityEngine;

public class Parking_Top : MonoBehaviour {

	public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            ParkingTrigger.Isouter_topCollider = true;
        }
    }
     public void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            ParkingTrigger.Isouter_topCollider = false;
        }
    }
}
