/*
 * Tracks whether a Player-tagged object is inside this trigger, through the shared static flag
 * ParkingTrigger.Isouter_ButtomCollider.
 */
using UnityEngine;

public class Parking_Buttom : MonoBehaviour {
    public void OnTriggerEnter(Collider other)
    {
        // The tag match is exact and case-sensitive.
        if (other.gameObject.tag == "Player")
        {
            ParkingTrigger.Isouter_ButtomCollider = true;
        }
    }
     public void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            ParkingTrigger.Isouter_ButtomCollider = false;
        }
    }
}
