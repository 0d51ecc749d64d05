using UnityEngine;

// Set while the player's car touches an edge of the parking area, one flag an edge.
public class ParkingTrigger : MonoBehaviour {
    public static bool Isouter_topCollider;
    public static bool Isouter_ButtomCollider;
    public static bool Isouter_LeftCollider;
    public static bool Isouter_RightCollider;
}
