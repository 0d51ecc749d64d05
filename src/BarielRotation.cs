using UnityEngine;

public class BarielRotation : MonoBehaviour {
/// <summary>
/// Frame countdown before the arm starts tilting, so the delay depends on frame rate, not seconds.
/// </summary>
int waitNumber=40;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	    
	     if (waitNumber!=0) {
            waitNumber--;
        }
        // Tilting stops once the x angle drops below 325 degrees, which limits how far the arm
        // tips.
        if (gameObject.transform.rotation.eulerAngles.x >= 325 && waitNumber==0)
        {
            gameObject.transform.Rotate(Vector3.left * 10 * Time.deltaTime);
        }
	
	}
}
