using UnityEngine;

public class bulut : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Moves 0.1 per frame, so drift speed follows frame rate. Past -253 it wraps to 230.
		if(transform.position.x > -253){
		transform.position = new Vector3 (transform.position.x - 0.1f, transform.position.y, transform.position.z);
		}else {
			transform.position = new Vector3 (230, transform.position.y, transform.position.z);
		}
	}
}
