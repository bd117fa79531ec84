/*
 * Holds one public flag, kontrol, which the tests read and set.
 */
using UnityEngine;

public class Controller : MonoBehaviour {
	public bool kontrol;
}
