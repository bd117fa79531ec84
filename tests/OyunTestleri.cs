using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class OyunTestleri {
	[Fact]
	public void Inis_zeminde_saplanir () {
		foreach (var z in new[] { 150f, 100f }) {
			var s = new Sahne ();
			s.Dondur (z);
			s.uc.SendMessage ("OnTriggerEnter", s.zemin.GetComponent<Collider> ());

			Assert.Equal (z == 150, s.govde.GetComponent<Rigidbody> ().isKinematic);
			Assert.Equal (z == 150, s.ekran.GetComponent<Controller> ().kontrol);
			Assert.Equal (z == 150, s.saplanma.activeSelf);
		}
	}
}
