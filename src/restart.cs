using UnityEngine;
using System.Collections;
using DG.Tweening;
using System;

/// <summary>
/// On the falling body. A hit shakes two objects briefly, and sustained contact calls
/// bitir.restart.
/// </summary>
public class restart : MonoBehaviour {
public GameObject bitirr;
	Vector3 temp, temp2;
	public GameObject objee, combo_obje;
	float degz;
	int temas_say;
	bool sallanabilir = true ;

	bool carpti;
    public float yPos;
    public float shakeAmount;
    public bool flip;
	public float randdm,randdm2;

    // Use this for initialization
    void Start() {
        // Rest positions that CamShake restores after each shake.
        temp = objee.transform.position;
		randdm = objee.transform.position.x;
		temp2 = combo_obje.transform.position;
		randdm2 = combo_obje.transform.position.x;
    }

    // Update is called once per frame
    void Update() {
		if (carpti) {
			// While shaking, each x eases toward a random point within ±0.2 (objee) or ±0.5
			// (combo_obje) of its current x.
			randdm = Mathf.Lerp (randdm, UnityEngine.Random.Range (objee.transform.position.x - 0.2f, objee.transform.position.x + 0.2f), Time.deltaTime*5);

			randdm2 = Mathf.Lerp (randdm2, UnityEngine.Random.Range (combo_obje.transform.position.x - 0.5f, combo_obje.transform.position.x + 0.5f), Time.deltaTime*10);


			objee.transform.position = new Vector3 (randdm,objee.transform.position.y,objee.transform.position.z);
			combo_obje.transform.position = new Vector3 (randdm2,combo_obje.transform.position.y,combo_obje.transform.position.z);
		}
        
    }
    void OnCollisionEnter(Collision collision) {
        // sallanabilir allows one shake per restart cycle. It becomes true again only when the contact
        // count triggers a restart.
        if (collision.gameObject.tag != "gold" && !carpti && sallanabilir) {
			if (PlayerPrefs.GetInt ("Effect") == 1) {
				transform.GetChild (0).GetComponent<AudioSource> ().Play ();
			}
			carpti = true;

            sallanabilir = false;
            StartCoroutine(CamShake());

        }
     
       
    }
    void OnCollisionStay(Collision collision) {

        if (collision.gameObject.tag != "gold") {


			bitirr.transform.GetChild (1).gameObject.SetActive (true);
			transform.GetChild (0).GetChild (2).GetComponent<AudioSource> ().Stop ();
			transform.GetChild (0).GetChild (2).GetComponent<AudioSource> ().loop = false;






				// temas_say is not cleared when contact ends, so separate touches add up. The 11th contact
				// step triggers a restart.
				temas_say++;

				if (temas_say > 10) {
				
					bitirr.GetComponent<bitir> ().restart ();
					sallanabilir = true;
					temas_say = 0;
				}

			
        } 

    }

    IEnumerator Son() {
        yield return new WaitForSeconds(2);

    }

    IEnumerator CamShake() {

        // The shake lasts 0.1 seconds, then both objects snap back to their rest positions.
        yield return new WaitForSeconds(0.1f);
		carpti = false;
        objee.transform.position = temp;
		combo_obje.transform.position = temp2;

    }
}
