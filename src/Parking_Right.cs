using UnityEngine;

public class Parking_Right : MonoBehaviour {

	public void OnTriggerEnter(Collider ParkingArea)
    {
        // Only the object tagged Player counts; other colliders leave the right-edge flag alone.
        if (ParkingArea.gameObject.tag == "Player")
        {
            ParkingTrigger.Isouter_RightCollider = true;
        }
    }
     public void OnTriggerExit(Collider ParkingArea)
    {
        if (ParkingArea.gameObject.tag == "Player")
        {
            ParkingTrigger.Isouter_RightCollider = false;
        }
    }
}
