using UnityEngine;
using UnityEngine.UI;

public class para_yazdir : MonoBehaviour {
	public GameObject para;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Rewritten every frame so coin changes made elsewhere, such as combo rewards, show
		// immediately.
		para.GetComponent<Text>().text = PlayerPrefs.GetInt ("Money").ToString();
	}
}
