/*
 * Hides its GameObject two seconds after each enable, with the timer restarting on every OnEnable.
 * Every frame after updates it forces the rotation to (-90, 0, 0).
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SaplanmaKapanis : MonoBehaviour
{
    Vector3 DefaultRot;
    WaitForSeconds bekle = new WaitForSeconds(2);


    private void OnEnable()
    {
        StartCoroutine(Kapanis());
    }

    private void Start()
    {
        DefaultRot = transform.eulerAngles;
    }
    private void LateUpdate()
    {
        transform.eulerAngles = new Vector3(-90, 0, 0);
    }

    IEnumerator Kapanis()
    {
        yield return bekle;
        gameObject.SetActive(false);

    }
}
