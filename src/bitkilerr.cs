/*
 * Once at start, sets the "Take 001" playback speed on each child of bitkiler, using three speeds
 * chosen by child index.
 */
using UnityEngine;
using DG.Tweening;

public class bitkilerr : MonoBehaviour {
	public Animation[] anim;
	public GameObject bitkiler;
	// Use this for initialization
	void Start () {

		// Index mod 3 picks the speed: 0 gets 0.5, 1 gets 0.3, 2 gets 0.1. anim needs a slot for
		// every child.
		for (int i = 0; i < bitkiler.transform.childCount; i++) {


			if (i % 3 == 0) {


				anim [i] = bitkiler.transform.GetChild (i).GetComponent<Animation>();
				anim [i]["Take 001"].speed = 0.5f;
			}
			if (i % 3 == 1) {


				anim [i] = bitkiler.transform.GetChild (i).GetComponent<Animation>();
				anim [i]["Take 001"].speed = 0.3f;
			}
			if (i % 3 == 2) {


				anim [i] = bitkiler.transform.GetChild (i).GetComponent<Animation>();
				anim [i]["Take 001"].speed = 0.1f;
			}
		
		}


	}

	// Update is called once per frame
	void Update () {
	
	}

}
