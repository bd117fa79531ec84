/*
 * Exercises the src scripts through Sahne. Each test builds a fresh scene, writes PlayerPrefs only
 * after that, runs frames with Kare and acts as physics with Dondur, Carp or SendMessage, then
 * checks objects, labels, Rigidbody state and saved prefs. Kayit captures Console output so that
 * log lines from the stubs can be asserted. Tests run one at a time because Engine, PlayerPrefs,
 * Time, the catalogue and paid are static, and Time.time carries over between scenes.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class OyunTestleri {
	// What the scripts and stand-ins log while it runs.
	static string Kayit (Action eylem) {
		var eski = Console.Out;
		var yazici = new StringWriter ();
		Console.SetOut (yazici);
		try {
			eylem ();
		} finally {
			Console.SetOut (eski);
		}
		return yazici.ToString ();
	}

	static Collider Carpan (GameObject n) {
		return n.GetComponent<Collider> ();
	}

	[Fact]
	public void Inis_zeminde_saplanir () {
		foreach (var z in new[] { 150f, 180f, 100f }) {
			var s = new Sahne ();
			PlayerPrefs.SetInt ("Effect", 1);
			s.Kare (1);
			s.Dondur (z);
			var rb = s.govde.GetComponent<Rigidbody> ();
			var vinlama = s.uc.GetComponent<AudioSource> ();
			s.uc.SendMessage ("OnTriggerEnter", Carpan (s.altin));
			Assert.False (rb.isKinematic || s.bicak.GetComponent<AudioSource> ().isPlaying);
			Assert.True (vinlama.isPlaying);

			s.zemin.name = z == 180 ? "tv" : "zemin";
			var kayit = Kayit (() => s.uc.SendMessage ("OnTriggerEnter", Carpan (s.zemin)));

			bool indi = z != 100;
			Assert.Equal (indi, rb.isKinematic);
			Assert.Equal (indi, s.ekran.GetComponent<Controller> ().kontrol);
			Assert.Equal (indi, s.saplanma.activeSelf);
			Assert.Equal (indi, s.bicak.GetComponent<Animation> ().isPlaying);
			Assert.Equal (indi ? 2 : 1, s.bicak.GetComponent<Animation> () ["Take 001"].speed);
			Assert.Equal (z == 180, kayit.Contains ("Rewarded video"));
			Assert.True (s.bicak.GetComponent<AudioSource> ().isPlaying);
			Assert.False (vinlama.isPlaying);
			// 155 frames are 3.1 s; plant 1 is then expected at 0.1 after a landing and at 0.3
			// without one.
			s.Kare (155);
			Assert.Equal (indi ? 0.1f : 0.3f, s.bitkiler.transform.GetChild (1).GetComponent<Animation> () ["Take 001"].speed);
		}
	}

	[Fact]
	public void Restart_son_inise_ya_da_basa_doner () {
		foreach (var mod in new[] { 0, 1 }) {
			var s = new Sahne ();
			PlayerPrefs.SetInt ("Oyun_modu", mod);
			s.Kare (1);
			s.govde.transform.position = new Vector3 (5, 100, 0);
			s.Dondur (150);
			s.uc.SendMessage ("OnTriggerEnter", Carpan (s.zemin));
			s.govde.transform.position = new Vector3 (9, 90, 0);
			s.Dondur (30);
			var rb = s.govde.GetComponent<Rigidbody> ();
			// Simulates flight after that landing: the body is free, control is off and the combo
			// is 4, all of which are expected to reset.
			rb.isKinematic = false;
			s.ekran.GetComponent<Controller> ().kontrol = false;
			var b = s.uc.GetComponent<bitir> ();
			b.combo_say = 4;

			Assert.Contains ("Tween restarted: combo_panel", Kayit (b.restart));

			Assert.Equal (mod == 0 ? new Vector3 (0, 110, 0) : new Vector3 (5, 100.1f, 0), s.govde.transform.position);
			Assert.Equal (mod == 0 ? 0 : 150, s.govde.transform.eulerAngles.z);
			Assert.True (rb.isKinematic && s.ekran.GetComponent<Controller> ().kontrol);
			Assert.Equal (0, b.combo_say);
			var kamera = s.kamera.GetComponent<camera_takip> ();
			s.Kare (45);
			Assert.Equal (5, kamera.hiz);
			s.Kare (10);
			Assert.Equal (0.8f, kamera.hiz);
		}
	}

	[Fact]
	public void Combolar_sayilir_ve_odul_bir_kez () {
		var s = new Sahne ();
		PlayerPrefs.SetInt ("Combo_best", 5);
		var rb = s.govde.GetComponent<Rigidbody> ();
		s.Kare (1);
		Assert.Equal ("5", s.Yazisi (s.combo_best));
		Assert.False (s.combo_res.activeSelf);
		Assert.Equal (0.3f, rb.drag);
		var hiz = rb.velocity.y;
		s.Kare (1);
		Assert.Equal (hiz - 10, rb.velocity.y);

		s.govde.transform.position = new Vector3 (0, 114, 0);
		// One flip is angle 320 for two frames, then 90 for one, with the body at y 114.
		void Cevir (int kez) {
			for (int i = 0; i < kez; i++) {
				s.Dondur (320);
				s.Kare (2);
				s.Dondur (90);
				s.Kare (1);
			}
		}
		Cevir (1);
		Assert.True (s.combo_res.activeSelf);
		Assert.Equal (4.2f, rb.drag);
		// Eleven flips in all must give combo, combos and best of 11, money of 20 and an
		// interstitial.
		var kayit = Kayit (() => Cevir (10));
		Assert.Equal ("11", s.Yazisi (s.combo));
		Assert.Equal ("11", s.Yazisi (s.combos));
		Assert.Equal ("11", s.Yazisi (s.combo_best));
		Assert.Equal (20, PlayerPrefs.GetInt ("Money"));
		Assert.Contains ("Interstitial", kayit);

		// After a restart, twelve flips must show no interstitial and leave money at 20 while
		// raising the saved best to 12.
		s.uc.GetComponent<bitir> ().restart ();
		s.Kare (1);
		Assert.Equal ("0", s.Yazisi (s.combo));
		Assert.Equal ("11", s.Yazisi (s.combo_best));
		Assert.DoesNotContain ("Interstitial", Kayit (() => Cevir (12)));
		Assert.Equal (20, PlayerPrefs.GetInt ("Money"));
		Assert.Equal (12, PlayerPrefs.GetInt ("Combo_best"));
	}

	[Fact]
	public void Bitkiler_sirayla_sallanir () {
		var s = new Sahne (4);
		float Hiz (int i) {
			return s.bitkiler.transform.GetChild (i).GetComponent<Animation> () ["Take 001"].speed;
		}
		// With the tip inactive, its bitir gets no Start or Update; reactivating sends OnEnable,
		// and Start runs on the next frame.
		s.uc.SetActive (false);
		s.Kare (1);
		Assert.Equal (new[] { 0.5f, 0.3f, 0.1f, 0.5f }, new[] { Hiz (0), Hiz (1), Hiz (2), Hiz (3) });
		s.uc.SetActive (true);
		s.Kare (1);
		Assert.Equal (new[] { 0.1f, 0.05f, 0.008f, 0.1f }, new[] { Hiz (0), Hiz (1), Hiz (2), Hiz (3) });
		var rb = s.govde.GetComponent<Rigidbody> ();
		Assert.Equal (1000, rb.maxAngularVelocity);
		Assert.Equal (100, rb.maxDepenetrationVelocity);
	}

	[Fact]
	public void Bulutlar_kayar_ve_basa_doner () {
		var s = new Sahne ();
		// Each frame is expected to move a cloud 0.1 to the left; bulut1 at -253 and bulut2 at
		// -250.1 are both expected back at x 230.
		s.bulut1.transform.position = new Vector3 (-252, 130, 20);
		s.bulut2.transform.position = new Vector3 (-250, 125, 20);
		s.Kare (1);
		Assert.Equal (-252.1f, s.bulut1.transform.position.x);
		Assert.Equal (-250.1f, s.bulut2.transform.position.x);
		s.bulut1.transform.position = new Vector3 (-253, 130, 20);
		s.Kare (1);
		Assert.Equal (230, s.bulut1.transform.position.x);
		Assert.Equal (230, s.bulut2.transform.position.x);
	}

	[Fact]
	public void Kamera_moduna_gore_izler () {
		foreach (var mod in new[] { 0, 1, 2 }) {
			var s = new Sahne ();
			PlayerPrefs.SetInt ("Oyun_modu", mod);
			s.govde.transform.position = new Vector3 (2, 50, 0);
			s.Kare (1000);
			var kamera = s.kamera.transform;
			Assert.Equal (mod == 1 ? 3.3f : 0, kamera.position.x, 2);
			Assert.Equal (mod == 2 ? 111 : 51, kamera.position.y, 2);
			if (mod == 0) {
				// In mode 0, a restart is expected to move the camera to y 57 within one frame.
				s.uc.GetComponent<bitir> ().restart ();
				s.Kare (1);
				Assert.Equal (57, kamera.position.y, 2);
			}
		}
	}

	[Fact]
	public void Fps_yazilir () {
		var s = new Sahne ();
		s.Kare (200);
		Assert.Equal ("20.0 ms (50 fps)", s.Yazisi (s.fps));
	}

	[Fact]
	public void Altin_para_kazandirir () {
		var s = new Sahne ();
		s.Kare (1);
		var vinlama = s.uc.GetComponent<AudioSource> ();
		// Gold is sent to the blade object only; the ground trigger afterwards must stop the tip's
		// looping sound.
		s.bicak.SendMessage ("OnTriggerEnter", Carpan (s.altin));
		s.Kare (1);
		Assert.Equal ("10", s.Yazisi (s.para));
		Assert.False (s.altin.activeSelf);
		Assert.True (vinlama.isPlaying);
		s.bicak.SendMessage ("OnTriggerEnter", Carpan (s.zemin));
		Assert.False (vinlama.isPlaying);
	}

	[Fact]
	public void Carpinca_sarsilir_ve_yeniden_baslar () {
		var s = new Sahne ();
		PlayerPrefs.SetInt ("Effect", 1);
		s.Kare (1);
		var rb = s.govde.GetComponent<Rigidbody> ();
		var vurus = s.bicak.GetComponent<AudioSource> ();
		s.Carp ("OnCollisionEnter", s.altin);
		s.Kare (1);
		Assert.False (vurus.isPlaying);
		Assert.Equal (0, s.combo_panel.transform.position.x);

		// With the ground, the hit sound plays, and panel and camera are pushed off x 0 for a few
		// frames, back at 0 seven frames later.
		s.Carp ("OnCollisionEnter", s.zemin);
		Assert.True (vurus.isPlaying);
		s.Kare (2);
		Assert.NotEqual (0, s.combo_panel.transform.position.x);
		Assert.NotEqual (0, s.kamera.transform.position.x);
		s.Kare (5);
		Assert.Equal (0, s.combo_panel.transform.position.x);
		Assert.Equal (0, s.kamera.transform.position.x);

		// With the sound stopped, a repeated ground enter must not restart it; after ten stays the
		// panel is active and the body is still free, the eleventh makes it kinematic, and then an
		// enter plays the sound again.
		vurus.Stop ();
		s.Carp ("OnCollisionEnter", s.zemin);
		Assert.False (vurus.isPlaying);
		for (int i = 0; i < 10; i++) s.Carp ("OnCollisionStay", s.zemin);
		Assert.True (s.panel.activeSelf);
		Assert.False (s.uc.GetComponent<AudioSource> ().isPlaying || rb.isKinematic);
		s.Carp ("OnCollisionStay", s.zemin);
		Assert.True (rb.isKinematic);
		s.Carp ("OnCollisionEnter", s.zemin);
		Assert.True (vurus.isPlaying);
	}

	[Fact]
	public void Saplanir_ya_da_iskalar () {
		var s = new Sahne ();
		var rb = s.govde.GetComponent<Rigidbody> ();
		s.govde.transform.position = new Vector3 (0, 114, 0);
		s.Kare (1);
		// At y 114, the first frame is expected to set velocity y to 100 and show fade for one
		// frame only.
		Assert.Equal (100, rb.velocity.y);
		Assert.True (s.fade.activeSelf);
		s.Kare (1);
		Assert.False (s.fade.activeSelf);
		// Trigger before collision counts as sticking: the stuck effect still shows after 90
		// frames, turned to (270, 0, 0), and is gone 15 frames later.
		s.Carp ("OnTriggerEnter", s.zemin);
		s.Carp ("OnCollisionEnter", s.zemin);
		Assert.True (s.saplanma.activeSelf && rb.isKinematic);
		Assert.False (s.iskalama.activeSelf);
		s.Kare (90);
		Assert.True (s.saplanma.activeSelf);
		Assert.Equal (new Vector3 (270, 0, 0), s.saplanma.transform.eulerAngles);
		s.Kare (15);
		Assert.False (s.saplanma.activeSelf);

		s = new Sahne ();
		rb = s.govde.GetComponent<Rigidbody> ();
		s.zemin.transform.position = new Vector3 (1, 2, 3);
		s.Kare (1);
		// Collision before trigger counts as a miss, with the miss effect placed at the contact
		// point that Carp takes from the ground's position.
		s.Carp ("OnCollisionEnter", s.zemin);
		s.Carp ("OnTriggerEnter", s.zemin);
		Assert.True (s.iskalama.activeSelf);
		Assert.Equal (new Vector3 (1, 2, 3), s.iskalama.transform.position);
		Assert.False (s.saplanma.activeSelf || rb.isKinematic);
	}

	[Fact]
	public void Muzik_ayara_gore_calar () {
		foreach (var muzik in new[] { 1, 0 }) {
			var s = new Sahne ();
			PlayerPrefs.SetInt ("Muzik", muzik);
			var ses = s.muzik.GetComponent<AudioSource> ();
			ses.Play ();
			s.Kare (1);
			Assert.Equal (muzik == 1, ses.isPlaying);
		}
	}

	[Fact]
	public void Giris_ve_cikis () {
		// The stub sign-in reads this process-wide variable; it is cleared near the end, so the
		// last Login must fail and blank the name label.
		Environment.SetEnvironmentVariable ("PLAY_GAMES_PLAYER", "Ayse");
		var s = new Sahne ();
		s.Kare (1);
		Assert.Equal ("Ayse", s.Yazisi (s.kullanici));
		Assert.Equal ("Ayse", s.Yazisi (s.kullanici2));
		Assert.Equal ("Ayse", PlayerPrefs.GetString ("isim"));
		var resim = s.kullanici.GetComponent<RawImage> ();
		Assert.Null (resim.texture);
		s.Kare (6);
		Assert.NotNull (resim.texture);

		var m = s.magaza.GetComponent<Multi1> ();
		Assert.Contains ("Leaderboard opened", Kayit (m.Leaderboard));
		m.cikis ();
		Assert.Null (Social.localUser.userName);
		Environment.SetEnvironmentVariable ("PLAY_GAMES_PLAYER", null);
		m.Login ();
		Assert.Equal ("", s.Yazisi (s.kullanici));
	}

	[Fact]
	public void Magaza_odenince_verir () {
		var s = new Sahne ();
		var urunler = new[] { "10k", "40k", "allgun", "removeads" };
		foreach (var urun in urunler) UnityPurchasing.catalogue [urun] = "$" + urun;
		s.Kare (1);
		Assert.Equal (new[] { "$10k", "$40k", "$allgun", "$removeads" }, Array.ConvertAll (s.fiyatlar, f => f.text));
		var p = s.magaza.GetComponent<Purchaser> ();
		void Al () {
			p.Buy10k ();
			p.Buy40k ();
			p.Buyallgun ();
			p.Buyremoveads ();
		}
		Al ();
		Assert.Equal (0, PlayerPrefs.GetInt ("Money") + PlayerPrefs.GetInt ("Satin_alindi0") + PlayerPrefs.GetInt ("Reklam"));

		UnityPurchasing.paid = true;
		// Paid buys are expected to give 500000 money and set Satin_alindi0 to Satin_alindi13 and
		// Reklam, which also stops interstitials.
		Al ();
		Assert.Equal (500000, PlayerPrefs.GetInt ("Money"));
		for (int i = 0; i < 14; i++) Assert.Equal (1, PlayerPrefs.GetInt ("Satin_alindi" + i));
		Assert.Equal (1, PlayerPrefs.GetInt ("Reklam"));
		Assert.DoesNotContain ("Interstitial", Kayit (s.reklam.GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial));

		// Taking 10k off the catalogue makes it unavailable, so buying is expected to log
		// BuyProductID: FAIL and add nothing.
		UnityPurchasing.catalogue.Remove ("10k");
		Assert.Contains ("BuyProductID: FAIL", Kayit (p.Buy10k));
		UnityPurchasing.paid = false;
		Assert.Equal (500000, PlayerPrefs.GetInt ("Money"));
	}
}
