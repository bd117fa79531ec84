/*
 * Launches its Rigidbody upward at start and records what it hits first. A trigger entry turns on
 * the stick particle and makes the body kinematic. A solid collision turns on the miss particle at
 * the contact point. Each outcome's flag blocks the other outcome. Every frame, the fade object is
 * shown only while the height has risen since the previous frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SaplanmaParticle : MonoBehaviour
{
    public GameObject saplanmaParticle;
    public GameObject IskalamaParticle;
    public GameObject fade;

    bool saplandi;
    bool iskaladi;


    float deltaY;
    float oldposY;


    WaitForSeconds bekle = new WaitForSeconds(0.5f);



    private void OnTriggerEnter(Collider other)
    {

        if (iskaladi == false)
        {
            saplanmaParticle.SetActive(true);
            saplandi = true;
            GetComponent<Rigidbody>().isKinematic = true;

        }


    }

    private void OnCollisionEnter(Collision other)
    {
        if (saplandi == false)
        {
            iskaladi = true;
            IskalamaParticle.SetActive(true);
            // Places the miss effect at the first contact point reported for this collision.
            IskalamaParticle.transform.position = other.contacts[0].point;
        }
    }

    private void Start()
    {
        GetComponent<Rigidbody>().AddForce(new Vector3(0, 100, 0), ForceMode.Impulse);
    }


    private void LateUpdate()
    {
        // oldposY starts at 0, so the first frame compares against height 0; for example, y moving
        // from 2.0 to 2.3 gives deltaY 0.3 and turns fade on.
        deltaY = transform.position.y - oldposY;
        oldposY = transform.position.y;
        if (deltaY > 0)
        {
            fade.SetActive(true);
        }
        else
        {
            fade.SetActive(false);
        }
    }



    IEnumerator SaplanmaBekle()
    {
        yield return bekle;
        saplandi = false;
    }
}
