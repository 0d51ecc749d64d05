using UnityEngine;

public class Parking_Buttom : MonoBehaviour {
    public void OnTriggerEnter(Collider ParkingArea)
    {
        // Only the object tagged Player counts; other colliders leave the bottom-edge flag alone.
        if (ParkingArea.gameObject.tag == "Player")
        {
            ParkingTrigger.Isouter_ButtomCollider = true;
        }
    }
     public void OnTriggerExit(Collider ParkingArea)
    {
        if (ParkingArea.gameObject.tag == "Player")
        {
            ParkingTrigger.Isouter_ButtomCollider = false;
        }
    }
}
