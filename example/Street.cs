/*
 * Builds in memory the scene that ropethrowscript expects on the goat: the Player object with its
 * camera, marker children, prefabs, UI objects, audio sources and ragdolls, all wired into the
 * script's fields. Commands then place tagged objects, turn the goat, hold keys or wait over whole
 * frames of PlayerLoop.Frame at a fixed 1/60 s step, or call the script's public methods. Describe
 * prints the prefs, the rope line and every placed or cloned object. The constructor resets
 * PlayerLoop, so building a Street discards the objects, prefs and clock of any earlier one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.AI;

// The host's part: the scene that the script's inspector holds in the game, built in memory, and the
// frames played on it, 60 a second.
public class Street
{
	public const float FrameTime = 1f / 60;
	/// <summary>
	/// Objects with these tags get a NavMeshAgent and a ThirdPersonCharacter in Put.
	/// </summary>
	static readonly string[] Pedestrians = { "1", "2", "3", "4", "5", "girl", "Human", "police" };
	static readonly string[] Bikes = { "yellow", "red", "black" };
	/// <summary>
	/// Describe reports the enabled flag of these script types, in this order, for each object that
	/// carries them.
	/// </summary>
	static readonly Type[] Scripts = { typeof(NavMeshAgent), typeof(ThirdPersonCharacter), typeof(AIVehicle), typeof(VehicleControl), typeof(BikeControl), typeof(polisechasescript) };
	public readonly GameObject goat, camera, loading, rating;
	public readonly ropethrowscript rope;
	public readonly PlayerBehaviour player;
	public readonly LineRenderer line;
	/// <summary>
	/// Holds objects from Put in placing order. They stay here after being destroyed, and Describe
	/// shows them as gone.
	/// </summary>
	public readonly List<GameObject> placed = new List<GameObject>();

	public Street()
	{
		// Reset must come before any GameObject is made, because each new GameObject adds itself
		// to PlayerLoop.objects and Reset clears that list.
		PlayerLoop.Reset();
		goat = new GameObject("Player");
		camera = Child(goat, "camera", new Vector3(0, 1, 0));
		rope = goat.AddComponent<ropethrowscript>();
		player = goat.AddComponent<PlayerBehaviour>();
		player.cam = camera.transform;
		player.cameraBehaviour = goat.AddComponent<CameraBehaviour>();
		rope.pbb = player;
		rope.plani = goat.AddComponent<Animator>();
		rope.gb = Child(goat, "barrel", new Vector3(0, 1, 0.5f));
		line = rope.gb.AddComponent<LineRenderer>();
		line.enabled = false;
		rope.neck = Child(goat, "neck", new Vector3(0, 1, 0.4f));
		// The head-butt ray is cast along the marker's back, which is where the goat looks.
		rope.empty = Child(goat, "empty", new Vector3(0, 0.5f, 0.5f));
		rope.empty.transform.rotation = Quaternion.Euler(0, 180, 0);
		rope.ads = Prefab("ads");
		rope.loadings = loading = new GameObject("loading");
		rope.ratingss = rating = new GameObject("rating");
		loading.SetActive(false);
		rating.SetActive(false);
		rope.controls = new[] { new GameObject("joystick"), new GameObject("buttons") };
		rope.die = new[] { goat.AddComponent<AudioSource>(), goat.AddComponent<AudioSource>() };
		// Blank ragdolls whose bones fit each GetChild chain that the script follows on them.
		rope.ragdoll = new[] { Bones(Prefab("ragdoll0"), 0, 0), Bones(Prefab("ragdoll1"), 1, 0, 0, 0), Bones(Prefab("ragdoll2"), 3, 0, 0, 0), Bones(Prefab("ragdoll3"), 3, 0, 0, 0), Bones(Prefab("ragdoll4"), 1, 0, 0, 0), Bones(Prefab("ragdoll5"), 2, 0), Bones(Prefab("ragdoll6"), 1) };
		rope.policeragdoll = Bones(Prefab("policeragdoll"), 0);
	}

	/// <summary>
	/// The parent is set before the position, so the offset is added in world space to the parent's
	/// world position and is not turned by the parent's rotation.
	/// </summary>
	static GameObject Child(GameObject parent, string name, Vector3 offset)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		child.transform.position = parent.transform.position + offset;
		return child;
	}

	// Prefabs wait out of the way, below the street.
	static GameObject Prefab(string name)
	{
		GameObject prefab = new GameObject(name);
		prefab.transform.position = new Vector3(0, -1000, 0);
		return prefab;
	}

	/// <summary>
	/// Follows the index path down from root, adding bone children that each carry a Rigidbody
	/// until the index exists, and reusing any children already there. For example, path 3, 0 gives
	/// the root four bones and gives the fourth bone one child.
	/// </summary>
	static GameObject Bones(GameObject root, params int[] path)
	{
		Transform bone = root.transform;
		foreach (int index in path)
		{
			while (bone.childCount <= index)
			{
				Child(bone.gameObject, "bone", new Vector3()).AddComponent<Rigidbody>();
			}
			bone = bone.GetChild(index);
		}
		return root;
	}

	// An object with that tag, carrying what the script looks up on its kind, then the named scripts.
	public GameObject Put(string tag, Vector3 position, params string[] scripts)
	{
		// Names count from placed, so the first object placed with tag 1 is 1-1, and a car placed
		// next is MovingVehicle-2.
		GameObject thing = new GameObject(tag + "-" + (placed.Count + 1));
		thing.tag = tag;
		thing.transform.position = position;
		thing.AddComponent<SphereCollider>().radius = 1;
		thing.AddComponent<Rigidbody>();
		if (Pedestrians.Contains(tag))
		{
			thing.AddComponent<NavMeshAgent>();
			thing.AddComponent<ThirdPersonCharacter>();
		}
		else if (tag == "MovingVehicle" || tag == "policeai")
		{
			CarComponents car = thing.AddComponent<CarComponents>();
			car.driver = Child(thing, "driver", new Vector3());
			car.driving = true;
			thing.AddComponent<AIVehicle>().forwardSpeed = 10;
			thing.AddComponent(tag == "MovingVehicle" ? typeof(VehicleControl) : typeof(polisechasescript));
		}
		else if (Bikes.Contains(tag))
		{
			Bones(thing, 0, 2, 8);
			BikeComponents bike = thing.AddComponent<BikeComponents>();
			bike.driver = Child(thing, "rider", new Vector3());
			bike.driving = true;
			thing.AddComponent<AIVehicle>().forwardSpeed = 10;
			thing.AddComponent<BikeControl>();
		}
		foreach (string script in scripts)
		{
			// Script names are looked up in ropethrowscript's assembly. An unknown name throws an
			// ArgumentException, which Program reports.
			thing.AddComponent(typeof(ropethrowscript).Assembly.GetType(script) ?? throw new ArgumentException("no script " + script));
		}
		placed.Add(thing);
		return thing;
	}

	// The goat turns toward the point and its camera looks at it.
	public void Aim(Vector3 point)
	{
		Vector3 ahead = point - goat.transform.position;
		// Flattening the direction keeps the goat upright, turning it only about the vertical
		// axis, while the camera turns fully, pitch included.
		ahead.y = 0;
		goat.transform.rotation = Quaternion.LookRotation(ahead);
		camera.transform.rotation = Quaternion.LookRotation(point - camera.transform.position);
	}

	public void Play(int frames)
	{
		for (int i = 0; i < frames; i++)
		{
			PlayerLoop.Frame(FrameTime);
		}
	}

	public void Wait(float seconds)
	{
		// Rounds to whole frames: 1 s is 60 frames, and 0.01 s is 0.6 frames, which rounds to 1.
		Play((int)Math.Round(seconds / FrameTime));
	}

	public void Key(KeyCode key, int frames = 1)
	{
		// CFInput.GetKey reads held, so the key reads as down in every frame played here and is
		// released afterwards.
		PlayerLoop.held.Add(key);
		Play(frames);
		PlayerLoop.held.Remove(key);
	}

	// A UI button, or another script, calling one of the script's public methods.
	public void Click(string method)
	{
		// Only public instance methods with no parameters are found. Any other method, or an
		// unknown name, throws an ArgumentException.
		MethodInfo button = typeof(ropethrowscript).GetMethod(method, BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes) ?? throw new ArgumentException("no method " + method);
		button.Invoke(rope, null);
	}

	public IEnumerable<GameObject> Ragdolls()
	{
		// Instantiate adds (Clone) to the root's name only, and children keep their own names.
		// This therefore lists each live root clone other than ad copies. Destroyed clones have
		// already left PlayerLoop.objects.
		return PlayerLoop.objects.Where(o => o.name.EndsWith("(Clone)") && o.name != "ads(Clone)");
	}

	public int Ads()
	{
		return PlayerLoop.objects.Count(o => o.name == "ads(Clone)");
	}

	public string Describe()
	{
		StringBuilder text = new StringBuilder();
		text.AppendLine(string.Format(CultureInfo.InvariantCulture, "t={0:F2}s coins={1} crimeRate={2:F2} policeState={3}", Time.time, PlayerPrefs.GetInt("GameCoins"), PlayerPrefs.GetFloat("crimeRate"), On(rope.policeState)));
		text.AppendLine("rope=" + (line.enabled ? "shown " : "hidden ") + line.GetPosition(0) + " -> " + line.GetPosition(1) + " pullnear=" + On(rope.pullnear) + " cancelpull=" + On(rope.cancelpull));
		text.AppendLine("loading=" + Shown(loading) + " rating=" + Shown(rating) + " controls=" + Shown(rope.controls[0]) + " ads=" + Ads());
		foreach (GameObject thing in placed.Concat(Ragdolls()))
		{
			text.AppendLine("  " + Describe(thing));
		}
		return text.ToString();
	}

	static string Describe(GameObject thing)
	{
		if (thing == null)
		{
			// A destroyed object equals null through the overloaded operator, yet the reference
			// remains, so its name can still be read.
			return thing.name + " gone";
		}
		List<string> parts = new List<string> { thing.name, thing.transform.position.ToString(), thing.activeSelf ? "active" : "hidden" };
		CarComponents car = thing.GetComponent<CarComponents>();
		BikeComponents bike = thing.GetComponent<BikeComponents>();
		if (car != null)
		{
			parts.Add("driver=" + Shown(car.driver));
		}
		if (bike != null)
		{
			parts.Add("rider=" + Shown(bike.driver));
		}
		AIVehicle ai = thing.GetComponent<AIVehicle>();
		if (ai != null)
		{
			parts.Add(string.Format(CultureInfo.InvariantCulture, "forwardSpeed={0} pull={1}", ai.forwardSpeed, On(ai.pull)));
		}
		foreach (Type type in Scripts)
		{
			if (thing.GetComponent(type) is Behaviour script)
			{
				parts.Add(type.Name + "=" + On(script.enabled));
			}
		}
		// The stub's GetComponentsInChildren skips inactive objects, so only bodies under active
		// parts count.
		Component[] bodies = thing.GetComponentsInChildren(typeof(Rigidbody));
		if (bodies.Length > 0)
		{
			// A single body with gravity off makes the whole entry read off.
			parts.Add("useGravity=" + On(bodies.All(b => ((Rigidbody)b).useGravity)));
		}
		return string.Join(" ", parts);
	}

	static string On(bool value)
	{
		return value ? "on" : "off";
	}

	static string Shown(GameObject thing)
	{
		return thing == null ? "none" : thing.activeSelf ? "shown" : "hidden";
	}
}
