// The scene that Unity would load: the objects laid out as the scripts look them up, every script of src/
// on its object and the fields that the scene sets. The tests build through it too.
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Builds a fresh scene after Engine.Clear. The blade's objects nest under a root named bicaklar,
/// and screen, plants, camera, combo labels, ground, gold, money, fps, music, clouds and a store
/// object each carry the src scripts and the fields they read. A host then stands in for Unity and
/// physics: Kare runs frames, Dondur turns body and blade, Carp delivers contacts and Yazisi reads
/// a label. Engine.Clear also empties PlayerPrefs, so settings must be written after construction;
/// UnityPurchasing.catalogue and paid are not reset.
/// </summary>
public class Sahne {
	public GameObject govde, bicak, uc, saplanma, panel, iskalama, fade, ekran, reklam, bitkiler, kamera;
	public GameObject combo_panel, combo, combos, combo_res, combo_best, zemin, altin, para, fps, muzik;
	public GameObject bulut1, bulut2, kullanici, kullanici2, magaza;
	public Text[] fiyatlar;

	/// <summary>
	/// bitki_sayisi sets both the number of plant children and the length of the Animation arrays
	/// handed to bitkilerr and bitir; those arrays start with null entries.
	/// </summary>
	public Sahne (int bitki_sayisi = 4) {
		Engine.Clear ();
		var bicaklar = new GameObject ("bicaklar");
		var model = Nesne ("bicak0", bicaklar);
		Nesne ("golge", model);
		govde = Nesne ("govde", model);
		govde.transform.position = new Vector3 (0, 110, 0);
		govde.AddComponent<Rigidbody> ();
		bicak = Nesne ("bicak", govde);
		bicak.AddComponent<AudioSource> ();
		bicak.AddComponent<Animation> ();
		Nesne ("kabza", bicak);
		Nesne ("sap", bicak);
		uc = Nesne ("uc", bicak);
		var vinlama = uc.AddComponent<AudioSource> ();
		vinlama.loop = true;
		vinlama.Play ();
		// The tip's looping sound plays from construction, and the tests expect it to stop once
		// the blade meets the ground.
		bicak.AddComponent<ses_kapat> ().Sound = vinlama;
		// Nesne deactivates before any component is added, so in the stub SaplanmaKapanis gets
		// Awake but no OnEnable until something activates saplanma.
		saplanma = Nesne ("saplanma", uc, false);
		saplanma.AddComponent<SaplanmaKapanis> ();
		panel = Nesne ("panel", uc, false);
		iskalama = Nesne ("iskalama", null, false);
		fade = Nesne ("fade", null, false);

		ekran = Nesne ("ekran");
		ekran.AddComponent<Controller> ();
		reklam = Nesne ("reklam");
		reklam.AddComponent<GoogleMobileAdsDemoScript> ();
		bitkiler = Nesne ("bitkiler");
		for (int i = 0; i < bitki_sayisi; i++) Nesne ("bitki" + i, bitkiler).AddComponent<Animation> ();
		var bitkilerr = bitkiler.AddComponent<bitkilerr> ();
		bitkilerr.bitkiler = bitkiler;
		bitkilerr.anim = new Animation[bitki_sayisi];
		kamera = Nesne ("kamera");
		kamera.transform.position = new Vector3 (0, 111, -10);
		// The camera script is given the root bicaklar, not the body; in the stub, moving the body
		// does not move the root.
		kamera.AddComponent<camera_takip> ().nesne = bicaklar;
		combo_panel = Nesne ("combo_panel");
		combo_panel.AddComponent<DOTweenAnimation> ();
		combo = Yazi ("combo", combo_panel);
		combos = Yazi ("combos");
		Nesne ("combos_anim", combos).AddComponent<DOTweenAnimation> ();
		combo_res = Nesne ("combo_res", null, false);
		combo_best = Yazi ("combo_best");
		zemin = Nesne ("zemin");
		zemin.tag = "zemin";
		zemin.AddComponent<Collider> ();
		altin = Nesne ("altin");
		altin.tag = "gold";
		altin.AddComponent<Collider> ();
		para = Yazi ("para");
		para.AddComponent<para_yazdir> ().para = para;
		fps = Yazi ("fps");
		fps.AddComponent<fpscounter> ().yazi = fps;
		muzik = Nesne ("muzik");
		muzik.AddComponent<AudioSource> ();
		muzik.AddComponent<ses> ();
		bulut1 = Nesne ("bulut1");
		bulut1.transform.position = new Vector3 (0, 130, 20);
		bulut1.AddComponent<bulut> ();
		bulut2 = Nesne ("bulut2");
		bulut2.transform.position = new Vector3 (100, 125, 20);
		bulut2.AddComponent<bulut2> ();

		// bitir sits on the tip while restart and SaplanmaParticle sit on the body; Carp reaches
		// all of them because it messages tip, blade and body.
		var b = uc.AddComponent<bitir> ();
		b.ekran = ekran;
		b.anim = new Animation[bitki_sayisi];
		b.bitkiler = bitkiler;
		b.reklam = reklam;
		b.camera = kamera;
		b.combo_yazi = combo;
		b.combo_best_yazi = combo_best;
		b.combo_res = combo_res;
		b.combos_text = combos;
		var r = govde.AddComponent<restart> ();
		r.bitirr = uc;
		r.objee = kamera;
		r.combo_obje = combo_panel;
		var sp = govde.AddComponent<SaplanmaParticle> ();
		sp.saplanmaParticle = saplanma;
		sp.IskalamaParticle = iskalama;
		sp.fade = fade;

		kullanici = Yazi ("kullanici");
		kullanici.AddComponent<RawImage> ();
		kullanici2 = Yazi ("kullanici2");
		magaza = Nesne ("magaza");
		var m = magaza.AddComponent<Multi1> ();
		m.kullanici = kullanici.transform;
		m.kullanici2 = kullanici2.transform;
		fiyatlar = new Text[4];
		// Price labels are filled in product order 10k, 40k, allgun, removeads, matching the four
		// Purchaser fields below.
		for (int i = 0; i < 4; i++) fiyatlar [i] = Yazi ("fiyat" + i).GetComponent<Text> ();
		var p = magaza.AddComponent<Purchaser> ();
		p.x10ke = fiyatlar [0];
		p.x40ke = fiyatlar [1];
		p.allgune = fiyatlar [2];
		p.removeadse = fiyatlar [3];
	}

	public void Kare (int sayi) {
		// Each frame advances Time.time by 0.02 s, so 50 frames make one second; the fps test
		// expects 200 frames to read 20.0 ms (50 fps).
		for (int i = 0; i < sayi; i++) Engine.Frame (0.02f);
	}

	// What physics would do: the blade turns with its body.
	public void Dondur (float z) {
		govde.transform.eulerAngles = new Vector3 (0, 0, z);
		bicak.transform.eulerAngles = new Vector3 (0, 0, z);
	}

	// What physics reports when the blade meets another object: to the tip, the blade and the body.
	public void Carp (string mesaj, GameObject diger) {
		object deger = diger.GetComponent<Collider> ();
		// Trigger messages carry the other object's Collider, null if it has none; collision
		// messages carry one contact at that object's position.
		if (mesaj.StartsWith ("OnCollision")) deger = new Collision { gameObject = diger, contacts = new[] { new ContactPoint { point = diger.transform.position } } };
		// Order is tip, blade, body, and each SendMessage reaches every component of that object
		// that has the method.
		foreach (var n in new[] { uc, bicak, govde }) n.SendMessage (mesaj, deger);
	}

	public string Yazisi (GameObject n) {
		return n.GetComponent<Text> ().text;
	}

	static GameObject Nesne (string ad, GameObject ust = null, bool aktif = true) {
		var n = new GameObject (ad);
		if (ust != null) n.transform.SetParent (ust.transform);
		n.SetActive (aktif);
		return n;
	}

	static GameObject Yazi (string ad, GameObject ust = null) {
		var n = Nesne (ad, ust);
		n.AddComponent<Text> ();
		return n;
	}
}
