/*
 * Tracks a spinning physics body whose Rigidbody sits on this object's grandparent, counting its
 * turns as combos and handling landings. OnEnable records the start pose. A trigger contact with a
 * "zemin" collider at a qualifying z angle freezes the body, returns control through
 * Controller.kontrol and, in mode 1, saves a checkpoint pose. The restart component calls restart,
 * which puts the body back at the start pose in mode 0 or at the checkpoint in mode 1 and zeroes
 * the counters. Update counts turns, shows them in the UI, stores the best combo in PlayerPrefs
 * and switches drag by height.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class bitir : MonoBehaviour {







	/// <summary>
	/// Start pose of the grandparent body, captured in OnEnable; restart returns here in mode 0.
	/// </summary>
	public Vector3 ilk_konum;
	/// <summary>
	/// Checkpoint pose that restart uses in mode 1. It starts equal to the start pose and moves to
	/// each qualifying landing, 0.1 higher on y.
	/// </summary>
	public Vector3 son_pos;

	public Vector3 son_rot;
	public Vector3 ilk_rot;

	/// <summary>
	/// Parent z angle copied every Update; a value above 300 counts as a turn.
	/// </summary>
	public float combo;
	/// <summary>
	/// combo_say feeds combo_yazi and the best score, and combo_say2 feeds combos_text and the
	/// reward check. Both rise together, and restart zeroes both.
	/// </summary>
	public int combo_say, combo_say2;
	public GameObject ekran;
	public float deg ;

	private Vector3 pos;

	public Animation[] anim;
	public Animation anim_kilic;
	bool  tek;
	public GameObject bitkiler;
	public GameObject reklam;

	public GameObject camera;
	public GameObject combo_yazi,combo_best_yazi;

	void OnEnable(){
		// Read on every enable, so the checkpoint is reset to the start pose each time.
		ilk_konum = transform.parent.parent.position;
		ilk_rot = transform.parent.parent.eulerAngles;
		son_pos = ilk_konum;
		son_rot = ilk_rot;



	}
	// Use this for initialization
	void Start () {
		deg = 2;
		Debug.Log ("combo" + combo);
		// The raised angular velocity cap lets the body spin fast enough to pass 300 degrees again
		// and again.
		transform.parent.parent.GetComponent<Rigidbody> ().maxAngularVelocity = 1000;
		transform.parent.parent.GetComponent<Rigidbody> ().maxDepenetrationVelocity = 100;






		// Speeds cycle by child index: 0 gets 0.1, 1 gets 0.05, 2 gets 0.008, and 3 gets 0.1
		// again. anim needs a slot for every child of bitkiler.
		for (int i = 0; i < bitkiler.transform.childCount; i++) {
		
			if (i % 3 == 0) {
			

				anim [i] = bitkiler.transform.GetChild (i).GetComponent<Animation>();
				anim [i]["Take 001"].speed = 0.1f;
			}
			if (i % 3 == 1) {


				anim [i] = bitkiler.transform.GetChild (i).GetComponent<Animation>();
				anim [i]["Take 001"].speed = 0.05f;
			}
			if (i % 3 == 2) {


				anim [i] = bitkiler.transform.GetChild (i).GetComponent<Animation>();
				anim [i]["Take 001"].speed = 0.008f;
			}
		}
	}
	void OnTriggerEnter(Collider other){

		// Every contact that is not gold plays the parent's impact sound when Effect is 1 and
		// stops this object's looping sound.
		if (other.gameObject.tag != "gold") {
			if (PlayerPrefs.GetInt ("Effect") == 1) {
				transform.parent.GetComponent<AudioSource> ().Play ();
			}
			transform.GetComponent<AudioSource> ().Stop ();
			transform.GetComponent<AudioSource> ().loop = false;
		


			if (other.tag == "zemin") {
			


				// A landing counts only with z between 130 and 235, both bounds exclusive. Exactly
				// 180, the blade straight down, falls in the second range.
				if ((transform.parent.eulerAngles.z < 235 && transform.parent.eulerAngles.z > 180) || (transform.parent.eulerAngles.z <= 180 && transform.parent.eulerAngles.z > 130) ) {
				
					// Kinematic holds the body where it landed until the player launches it again
					// through Controller.kontrol.
					transform.parent.parent.GetComponent<Rigidbody> ().isKinematic = true;

					ekran.GetComponent<Controller> ().kontrol = true;
					if (PlayerPrefs.GetInt ("Oyun_modu") == 1) {


						// The checkpoint is saved only in mode 1, so restart in that mode resumes
						// from the last valid landing.
						son_pos = new Vector3 (transform.parent.parent.position.x,transform.parent.parent.position.y+0.1f,transform.parent.parent.position.z);
						son_rot = transform.parent.parent.eulerAngles;
					}

				
						if (other.gameObject.name == "tv") {


							reklam.GetComponent<GoogleMobileAdsDemoScript>().ShowRewardBasedVideo ();
						}



					anim_kilic = transform.parent.GetComponent<Animation> ();
					anim_kilic ["Take 001"].speed = 2;
					transform.parent.GetComponent<Animation> ().Play ();
					tek = true;
					transform.GetChild (0).gameObject.SetActive (true);
					StartCoroutine (yavas ());
				
				}
		
			}

		}
	}


	/// <summary>
	/// After 3 seconds this hides child 0 and sets every bitkiler clip to 0.1, replacing the three
	/// speeds set in Start.
	/// </summary>
	IEnumerator yavas(){
		yield return new WaitForSeconds (3);
		transform.GetChild (0).gameObject.SetActive (false);
		for (int i = 0; i < bitkiler.transform.childCount; i++) {


			anim [i] = bitkiler.transform.GetChild (i).GetComponent<Animation>();
			anim [i]["Take 001"].speed = 0.1f;
		
		}
	}
	IEnumerator bitt(){
	
		yield return new WaitForSeconds (0);
		restart ();

	}

	public void restart(){
		combo_say2 = 0;
		if (PlayerPrefs.GetInt ("Oyun_modu") == 0) {
			
			transform.parent.parent.position = ilk_konum;
			transform.parent.parent.eulerAngles = ilk_rot;
		} else {
			transform.parent.parent.position = son_pos;
			transform.parent.parent.eulerAngles = son_rot;
		}
		transform.parent.parent.GetComponent<Rigidbody> ().isKinematic = true;
		combo_say = 0;
		combo_yazi.transform.parent.GetComponent<DOTweenAnimation> ().DORestart ();

		ekran.GetComponent<Controller> ().kontrol = true;
		// hiz 5 makes the camera catch up quickly, and camera_gel lowers it back to 0.8 one second
		// later.
		StartCoroutine(camera_gel());
		camera.GetComponent<camera_takip>().hiz = 5;
	}

	IEnumerator camera_gel(){
	
		yield return new WaitForSeconds(1);
		camera.GetComponent<camera_takip>().hiz = 0.8f;
	}
	// Update is called once per frame
	bool once;
	/// <summary>
	/// Nothing sets this back to true, so the 20 Money reward and the interstitial fire once per
	/// component lifetime.
	/// </summary>
	bool oncee = true;
	public GameObject combo_res,combos_text;
	void Update () {
		if (combo_say2 > 10) {

			if (oncee) {
			

				PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 20);
				reklam.GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
				oncee = false;
			}

		} else if(combo_say2>0){
			combo_res.SetActive (true);
		}else {
			combo_res.SetActive (false);
		}
		combos_text.GetComponent<Text> ().text = combo_say2.ToString ();
		combo = transform.parent.eulerAngles.z;
		// once detects the edge. A turn counts only when z rises above 300 after being at or below
		// it. For example, z values 290, 310, 320, 200, 305 count two turns.
		if (combo > 300) {
			if (once) {
				combos_text .transform.GetChild(0).GetComponent<DOTweenAnimation> ().DORestart ();
				combo_say++;
				combo_say2++;
				once = false;

			}
			
		} else {
			if (!once) {
				once = true;
			}
		}
		combo_yazi.GetComponent<Text>().text = combo_say.ToString ();
		// A tie also takes the else branch and rewrites the same best value.
		if (PlayerPrefs.GetInt ("Combo_best")> combo_say) {
			combo_best_yazi.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Combo_best").ToString ();
		} else {
			PlayerPrefs.SetInt ("Combo_best",combo_say);
			combo_best_yazi.GetComponent<Text> ().text = PlayerPrefs.GetInt ("Combo_best").ToString ();

		}
		// Above y 113.2 the body gets heavy drag. Below it, drag is light and an extra downward
		// force of 10 is added each frame.
		if (transform.parent.parent.GetComponent<Rigidbody> ().position.y > 113.2f) {
			transform.parent.parent.GetComponent<Rigidbody> ().drag = 4.2f;
		} else {
			transform.parent.parent.GetComponent<Rigidbody> ().AddForce (new Vector3 (0, -10f, 0));
			transform.parent.parent.GetComponent<Rigidbody> ().drag = 0.3f;
		}


	}






}
