// Stand-in for the Unity engine: only the members that src/, the example and the tests call. Objects,
// components, coroutines and PlayerPrefs are kept in memory, and Engine plays the frames. Nothing is drawn
// and no physics is simulated: the host sets positions and rotations and sends what physics would report.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {
	public class Object {}

	public class GameObject : Object {
		public string name, tag = "Untagged";
		public Transform transform;
		internal List<Component> bilesenler = new List<Component> ();
		bool aktif = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.nesneler.Add (this);
		}
		public bool activeSelf { get { return aktif; } }
		// Turning on sends OnEnable; turning off stops the coroutines of its behaviours.
		public void SetActive (bool value) {
			if (aktif == value) return;
			aktif = value;
			foreach (var b in bilesenler.OfType<MonoBehaviour> ().ToArray ()) {
				if (value) b.Cagir ("OnEnable");
				else Engine.rutinler.RemoveAll (r => r.sahip == b);
			}
		}
		/// <summary>
		/// Awake runs even on an inactive object here; Unity delays it until the object is first
		/// activated.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			var c = new T { gameObject = this };
			bilesenler.Add (c);
			if (c is MonoBehaviour) {
				c.Cagir ("Awake");
				if (aktif) c.Cagir ("OnEnable");
			}
			return c;
		}
		public T GetComponent<T> () where T : Component {
			return bilesenler.OfType<T> ().FirstOrDefault ();
		}
		// Calls the method on each of its components that has it, as physics does with OnTriggerEnter.
		public void SendMessage (string method, object value) {
			foreach (var c in bilesenler.ToArray ()) c.Cagir (method, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
		internal void Cagir (string method, params object[] args) {
			var m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke (this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters ().Length == 0 ? null : args, null);
		}
	}

	public class Behaviour : Component {}

	public class MonoBehaviour : Behaviour {
		internal bool basladi;
		public Coroutine StartCoroutine (IEnumerator routine) {
			var r = new Coroutine { sahip = this, rutin = routine };
			Engine.rutinler.Add (r);
			r.Ilerle ();
			return r;
		}
	}

	public class Coroutine {
		internal MonoBehaviour sahip;
		internal IEnumerator rutin;
		internal int kare;
		internal float zaman;

		// Runs to the next yield, then waits a frame, or for the seconds of a WaitForSeconds.
		internal void Ilerle () {
			if (!rutin.MoveNext ()) {
				Engine.rutinler.Remove (this);
				return;
			}
			kare = Engine.kare;
			var bekle = rutin.Current as WaitForSeconds;
			zaman = Time.time + (bekle == null ? 0 : bekle.saniye);
		}
	}

	public class WaitForSeconds {
		internal float saniye;
		public WaitForSeconds (float seconds) {
			saniye = seconds;
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Transform parent;
		Vector3 aci;
		List<Transform> cocuklar = new List<Transform> ();

		// Kept in [0, 360), as Unity reports them.
		public Vector3 eulerAngles {
			get { return aci; }
			set { aci = new Vector3 (Derece (value.x), Derece (value.y), Derece (value.z)); }
		}
		static float Derece (float a) {
			a %= 360;
			return a < 0 ? a + 360 : a;
		}
		public int childCount { get { return cocuklar.Count; } }
		public Transform GetChild (int index) {
			return cocuklar [index];
		}
		/// <summary>
		/// Children do not move with their parent here, unlike Unity, and a null parent throws
		/// instead of detaching.
		/// </summary>
		public void SetParent (Transform p) {
			parent = p;
			p.cocuklar.Add (this);
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public override string ToString () {
			return string.Format ("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
		}
	}

	public enum ForceMode { Force, Impulse }

	// Keeps what the scripts set; AddForce only adds to the velocity.
	public class Rigidbody : Component {
		public bool isKinematic;
		public float drag, maxAngularVelocity, maxDepenetrationVelocity;
		public Vector3 velocity;
		public Vector3 position { get { return transform.position; } }
		/// <summary>
		/// The mode is ignored and mass plays no part, while Unity scales the change by mass and,
		/// for Force, by the time step.
		/// </summary>
		public void AddForce (Vector3 force, ForceMode mode = ForceMode.Force) {
			velocity = new Vector3 (velocity.x + force.x, velocity.y + force.y, velocity.z + force.z);
		}
	}

	public class Collider : Component {}

	public class Collision {
		public GameObject gameObject;
		public ContactPoint[] contacts;
	}

	public struct ContactPoint {
		public Vector3 point;
	}

	public class AudioSource : Behaviour {
		public bool loop, isPlaying;
		public void Play () {
			isPlaying = true;
		}
		public void Stop () {
			isPlaying = false;
		}
	}

	public class AnimationState {
		public float speed = 1;
	}

	public class Animation : Behaviour {
		public bool isPlaying;
		Dictionary<string, AnimationState> klipler = new Dictionary<string, AnimationState> ();
		public AnimationState this [string name] {
			get {
				if (!klipler.ContainsKey (name)) klipler [name] = new AnimationState ();
				return klipler [name];
			}
		}
		public void Play () {
			isPlaying = true;
		}
	}

	public class Texture {}
	public class Texture2D : Texture {}

	public static class PlayerPrefs {
		internal static Dictionary<string, object> kayit = new Dictionary<string, object> ();
		public static int GetInt (string key) {
			return kayit.TryGetValue (key, out var v) ? (int)v : 0;
		}
		public static void SetInt (string key, int value) {
			kayit [key] = value;
		}
		public static string GetString (string key) {
			return kayit.TryGetValue (key, out var v) ? (string)v : "";
		}
		public static void SetString (string key, string value) {
			kayit [key] = value;
		}
		public static void DeleteAll () {
			kayit.Clear ();
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Mathf {
		public static float Lerp (float a, float b, float t) {
			return a + (b - a) * Math.Clamp (t, 0, 1);
		}
	}

	public static class Random {
		static System.Random uretec = new System.Random ();
		/// <summary>
		/// max is never returned, though Unity's float Range can return it.
		/// </summary>
		public static float Range (float min, float max) {
			return min + (float)uretec.NextDouble () * (max - min);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Social {
		public static ISocialPlatform Active;
		public static ILocalUser localUser { get { return Active.localUser; } }
		public static void ShowLeaderboardUI () {
			Active.ShowLeaderboardUI ();
		}
	}

	// The player loop, which Unity runs itself: the example and the tests call it.
	public static class Engine {
		internal static List<GameObject> nesneler = new List<GameObject> ();
		internal static List<Coroutine> rutinler = new List<Coroutine> ();
		internal static int kare;

		/// <summary>
		/// No FixedUpdate is called, unlike Unity's player loop.
		/// </summary>
		public static void Frame (float deltaTime) {
			kare++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			var davranislar = nesneler.Where (n => n.activeSelf).SelectMany (n => n.bilesenler.OfType<MonoBehaviour> ()).ToArray ();
			foreach (var b in davranislar.Where (b => !b.basladi)) {
				b.basladi = true;
				b.Cagir ("Start");
			}
			foreach (var b in davranislar.Where (b => b.gameObject.activeSelf)) b.Cagir ("Update");
			foreach (var r in rutinler.ToArray ()) {
				if (rutinler.Contains (r) && r.kare < kare && r.zaman <= Time.time) r.Ilerle ();
			}
			foreach (var b in davranislar.Where (b => b.gameObject.activeSelf)) b.Cagir ("LateUpdate");
		}
		public static void Clear () {
			nesneler.Clear ();
			rutinler.Clear ();
			PlayerPrefs.DeleteAll ();
		}
	}
}

namespace UnityEngine.SocialPlatforms {
	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ShowLeaderboardUI ();
	}

	public interface ILocalUser {
		void Authenticate (Action<bool> callback);
		string userName { get; }
		Texture2D image { get; }
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
	}

	public class RawImage : Behaviour {
		public Texture texture;
	}
}

namespace UnityEngine.SceneManagement {}
