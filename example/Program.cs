// Plays Unity's part: builds the scene, runs frames of 0.02 s and plays one round as physics and the
// player would, printing after each step what the screen shows.
using System;
using UnityEngine;
using UnityEngine.Purchasing;

var s = new Sahne ();
PlayerPrefs.SetInt ("Effect", 1);
PlayerPrefs.SetInt ("Muzik", 1);
PlayerPrefs.SetInt ("Oyun_modu", args.Length > 0 ? int.Parse (args [0]) : 0);
UnityPurchasing.catalogue ["10k"] = "$0.99";
UnityPurchasing.catalogue ["40k"] = "$2.99";
UnityPurchasing.catalogue ["allgun"] = "$4.99";
UnityPurchasing.catalogue ["removeads"] = "$1.99";
var govde = s.govde.GetComponent<Rigidbody> ();

void Yaz (string adim) {
	Console.WriteLine ("{0}: player '{1}'; prices {2}; combo {3}; best {4}; flips {5}; money {6}; fps {7}; camera {8}; clouds {9:0.0} {10:0.0}; frozen {11}",
		adim, s.Yazisi (s.kullanici), string.Join (" ", Array.ConvertAll (s.fiyatlar, f => f.text)), s.Yazisi (s.combo), s.Yazisi (s.combo_best), s.Yazisi (s.combos),
		s.Yazisi (s.para), s.Yazisi (s.fps), s.kamera.transform.position, s.bulut1.transform.position.x, s.bulut2.transform.position.x, govde.isKinematic);
}

s.Kare (10);
Yaz ("start");
for (int i = 0; i < 3; i++) {
	s.govde.transform.position = new Vector3 (i, 114, 0);
	s.Dondur (320);
	s.Kare (10);
	s.govde.transform.position = new Vector3 (i + 0.5f, 112, 0);
	s.Dondur (90);
	s.Kare (10);
}
Yaz ("three flips");
s.govde.transform.position = new Vector3 (3, 110, 0);
s.Dondur (150);
s.Carp ("OnTriggerEnter", s.zemin);
s.Kare (10);
Yaz ("landing");
s.Carp ("OnTriggerEnter", s.altin);
s.Kare (1);
Yaz ("gold coin");
// The player throws again: the blade flies until it crashes.
govde.isKinematic = false;
s.Carp ("OnCollisionEnter", s.zemin);
while (!govde.isKinematic) {
	s.Carp ("OnCollisionStay", s.zemin);
	s.Kare (1);
}
Yaz ("crash and restart");
s.magaza.GetComponent<Purchaser> ().Buy10k ();
s.Kare (1);
Yaz ("buy 10k");
s.magaza.GetComponent<Multi1> ().Leaderboard ();
Yaz ("leaderboard");
s.magaza.GetComponent<Multi1> ().cikis ();
Yaz ("sign out");
