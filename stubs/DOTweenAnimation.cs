// Stand-in for DOTween's DOTweenAnimation: nothing is drawn, a restart is only logged.
using UnityEngine;

namespace DG.Tweening {
	public class DOTweenAnimation : MonoBehaviour {
		public void DORestart () {
			Debug.Log ("Tween restarted: " + gameObject.name);
		}
	}
}
