using UnityEngine;

public class bulut2 : MonoBehaviour {


	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

		// Same as bulut, but it wraps below -250.
		if (transform.position.x < -250) {
			transform.position = new Vector3 (230, transform.position.y, transform.position.z);
		} else {
			transform.position = new Vector3 (transform.position.x - 0.1f, transform.position.y, transform.position.z);

		}
	}
}
