using UnityEngine;

public class ses : MonoBehaviour {


	// Use this for initialization
	void Start () {

		// An unset Muzik key reads as 0, so music stays off until it is set.
		if (PlayerPrefs.GetInt ("Muzik") == 0) {
		
			transform.GetComponent<AudioSource> ().Stop ();
		} else {
			transform.GetComponent<AudioSource> ().Play ();
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
