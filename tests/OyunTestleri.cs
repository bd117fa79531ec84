using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class OyunTestleri {
	static GameObject Nesne (string ad, GameObject ust) {
		var n = new GameObject (ad);
		n.transform.SetParent (ust.transform);
		return n;
	}

	[Fact]
	public void Inis_zeminde_saplanir () {
		foreach (var z in new[] { 150f, 100f }) {
			Engine.Clear ();
			var govde = new GameObject ("govde");
			var rb = govde.AddComponent<Rigidbody> ();
			var bicak = Nesne ("bicak", govde);
			bicak.AddComponent<AudioSource> ();
			bicak.AddComponent<Animation> ();
			Nesne ("kabza", bicak);
			Nesne ("sap", bicak);
			var uc = Nesne ("uc", bicak);
			uc.AddComponent<AudioSource> ();
			var saplanma = Nesne ("saplanma", uc);
			saplanma.SetActive (false);
			var ekran = new GameObject ("ekran").AddComponent<Controller> ();
			var b = uc.AddComponent<bitir> ();
			b.ekran = ekran.gameObject;
			var zemin = new GameObject ("zemin") { tag = "zemin" };
			bicak.transform.eulerAngles = new Vector3 (0, 0, z);

			uc.SendMessage ("OnTriggerEnter", zemin.AddComponent<Collider> ());

			Assert.Equal (z == 150, rb.isKinematic);
			Assert.Equal (z == 150, ekran.kontrol);
			Assert.Equal (z == 150, saplanma.activeSelf);
		}
	}
}
