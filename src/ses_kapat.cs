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

	private void OnTriggerEnter(Collider asd)
	{
		if (asd.gameObject.tag == "gold")
		{
			// A missing "Money" key reads as 0, so the first pickup saves 10.
			PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 10);
			// Deactivated, this pickup cannot trigger again.
			asd.gameObject.SetActive(false);
		}
		if (asd.gameObject.tag != "gold")
		{
			Sound.Stop();
			Sound.loop = false;
		}
	}
}
