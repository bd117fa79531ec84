/*
 * Eases the camera toward child 1 of each active child of nesne. It follows y only in mode 0, and
 * x and y in mode 1. hiz sets the approach rate.
 */
using UnityEngine;

public class camera_takip : MonoBehaviour {
	public GameObject nesne;
	public Vector3 pos;
	float deg,degy = 3;

	public float hiz= 0.8f;

	// Use this for initialization
	void Start () {
		deg = 3;
		
	}
	
	// Update is called once per frame
	void Update () {
		// When several children are active, the last one in order wins, because each overwrites
		// the position in the same frame.
		for (int i = 0; i < nesne.transform.childCount; i++) {


			if (nesne.transform.GetChild (i).gameObject.activeSelf) {
			
				if (PlayerPrefs.GetInt ("Oyun_modu") == 0) {
					// Lerp by Time.deltaTime*hiz gives exponential easing. At 60 fps with hiz 0.8,
					// each frame closes about 1.3% of the remaining gap to 1 above the target.
					degy = Mathf.Lerp (degy, nesne.transform.GetChild (i).GetChild(1).position.y + 1,Time.deltaTime * hiz);


					pos = new Vector3 (transform.position.x, degy, transform.position.z);
					transform.position = pos;
				} else if (PlayerPrefs.GetInt ("Oyun_modu") == 1) {
					degy = Mathf.Lerp (degy, nesne.transform.GetChild (i).GetChild(1).position.y + 1,Time.deltaTime * hiz);
					deg = Mathf.Lerp (deg, nesne.transform.GetChild (i).GetChild(1).position.x+1.3f,Time.deltaTime * hiz);

					pos = new Vector3 (deg, degy , transform.position.z);
					transform.position = pos;
				}
			}
		}
	





	}

}
