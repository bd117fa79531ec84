/*
 * Trigger contacts either collect gold into saved money or silence the assigned sound.
 */
using UnityEngine;

public class ses_kapat : MonoBehaviour
{
	public AudioSource Sound;
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "gold")
		{
			// A missing "Money" key reads as 0, so the first gold saves 10.
			PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 10);
			other.gameObject.SetActive(false);
		}
		if (other.gameObject.tag != "gold")
		{
			// Every non-gold collider stops the sound, and looping is turned off as well.
			Sound.Stop();
			Sound.loop = false;
		}
	}
}
