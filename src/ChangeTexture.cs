using UnityEngine;

// Changes the texture of a material on this object.
// It will cycle the textures at the interval you
// specify in the inspector.

// attach this script as a parent to some walls as an example

public class ChangeTexture : MonoBehaviour
{
	// the textures to switch between
	public Texture[] textures;
	
	// the interval in seconds at which to switch the textures
	public float changeInterval = 0.33F;

	void Start() {
	}

	void Update() {
		// An empty array would make the modulo divide by zero, so nothing changes.
		if ( textures.Length == 0 ) {
			return;
		}
		
		// Elapsed seconds over the interval gives a step count: at 1.0s with 0.33 that is 3.
		int index = Mathf.FloorToInt( Time.time / changeInterval );
		// Wraps the step count into the array so the textures repeat in order.
		index = index % textures.Length;
		renderer.material.mainTexture = textures[ index ];
	}
}
