/*
 * Drives a player character that latches a drawn line onto tagged characters and vehicles, drags
 * them toward gb, swaps characters for ragdoll prefabs, and adds coins and crime rate in
 * PlayerPrefs. RayShoot (K key) fills centerHit and sets pullnear. Update's approach phase then
 * moves the target until it is close enough for its tag, spawns any ragdoll into ragdollobject and
 * rgdobject, and hands over to the cancelpull hold phase, which repins the line each frame until
 * Alpha1 or Alpha2 clears both flags. A close attack on Alpha2 and a short look ray in FixedUpdate
 * fill superrays and pulledObject, and the objecthit step replaces the pulled character once per
 * guard cycle, while delayed Invoke callbacks such as supers, jussgo, stopObjecthit and
 * destoryobject clear the flags later. Update also runs an ad timer and a rating prompt countdown
 * that hide the controls, and Start, OnDestroy and OnApplicationQuit zero the GameCoins
 * preference.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.AI;
using UnityEngine.EventSystems;
using System;


public class ropethrowscript : MonoBehaviour
{

	public AudioClip death;
	/// <summary>
	/// Seconds left before Update shows the loading panel, hides every entry of controls and queues
	/// instad; Update refills it to 60 when it drops below zero, and closeLoading refills it too.
	/// </summary>
	public float timeLeft = 60;
	public float ratingleft = 180;
	/// <summary>
	/// Seconds left before the rating panel appears. It only counts down while the tickss
	/// preference is below 3, and oks and cancels refill it to 300.
	/// </summary>
	public float ratinglefts = 300;
	/// <summary>
	/// Ragdoll spawned by the objecthit step; while justgo is set Update shoves it along neck's
	/// forward and up each frame, and jussgo sets it back to null.
	/// </summary>
	private GameObject hitObject;
	/// <summary>
	/// Result of the Alpha2 ray from empty; supers and the justgo push read it later, so it keeps
	/// the last hit until the next Alpha2 cast overwrites it.
	/// </summary>
	public RaycastHit superrays;
	public bool takeoff;
	/// <summary>
	/// objecthit, together with a non-null pulledObject, enables the ragdoll swap in Update; the
	/// Alpha2 hit and supers set it, while stopObjecthit and stopPoliceObjecthit clear it. justgo
	/// is set by supers and cleared by jussgo. goathit, while true, makes Update queue stophit,
	/// which clears it.
	/// </summary>
	public bool goathit, objecthit, justgo, superhit;
	/// <summary>
	/// pulledObject is the close-attack target, picked either by the FixedUpdate look ray or by the
	/// Alpha2 ray, and destoryobject clears it. empty is where the Alpha2 ray starts.
	/// </summary>
	public GameObject pulledObject, empty;
	/// <summary>
	/// ads is a prefab spawned by instad and clrpolice; ratingss is the rating panel and loadings
	/// the loading panel, both toggled with SetActive.
	/// </summary>
	public GameObject ads, ratingss, loadings;
	/// <summary>
	/// Animator on which Alpha2 plays the "attack" state each frame the key is held.
	/// </summary>
	public Animator plani;
	/// <summary>
	/// Provides cam, whose position and forward aim RayShoot and the FixedUpdate look ray, the
	/// flynow and flyend flags that decide ragdoll gravity, and the CameraBehaviour whose
	/// maxDistance the pull phases set.
	/// </summary>
	public PlayerBehaviour pbb;
	/// <summary>
	/// neck supplies the up and forward directions used to fling spawned ragdolls and pushed
	/// objects.
	/// </summary>
	public GameObject gb, neck;//gun barrel
	/// <summary>
	/// rayscount is how many rays RayShoot casts per throw; with exactly 1 the spread radius eases
	/// toward 0, otherwise toward 0.025.
	/// </summary>
	public int length, rayscount = 1;
	/// <summary>
	/// Distance from this object, not from the camera, to the latest RayShoot hit point; compared
	/// with 30 or 50 to decide whether the line latches.
	/// </summary>
	float targetDistance;
	public bool nowtravel;
	/// <summary>
	/// Set by RayShoot and cleared 0.2 seconds after a K press by lookfal.
	/// </summary>
	public bool lookonce;
	/// <summary>
	/// pullnear marks the approach phase and cancelpull the hold phase that follows it.
	/// ragdollcreated and policeragdollcreated are one-shot guards for the objecthit swap. lean and
	/// near are one-shot guards for rotationApplyNear and rotationApplyNearState.
	/// </summary>
	public bool pullnear, cancelpull, ragdollcreated, lean, near, policeragdollcreated;
	/// <summary>
	/// killState is set by Kills; policeState is cleared by Update when crimeRate is above 1 and
	/// set again by Police.
	/// </summary>
	public bool killState, policeState;
	/// <summary>
	/// Radius of the random spread added to RayShoot's aim direction, eased every frame in Update.
	/// </summary>
	public float currentRecoilrope;
	public float horiz, verti, vehicleMass;
	/// <summary>
	/// equipped is only ever cleared here, when an approach phase finishes.
	/// </summary>
	public bool equipped, wallhit, inair, shoot;
	int groundcheck;
	/// <summary>
	/// Hit point of the last latching ray; the line's end is set to it when RayShoot latches.
	/// </summary>
	Vector3 tgpos;
	/// <summary>
	/// Random spread of the current ray, recomputed for each ray in RayShoot.
	/// </summary>
	Vector3 _recoil;
	/// <summary>
	/// centerHit is the camera ray's hit from RayShoot; both pull phases and the Alpha1 release
	/// branch on its tag, and a later RayShoot overwrites it even when nothing latches.
	/// </summary>
	RaycastHit hit, centerHit, shoothit, attackhit;
	/// <summary>
	/// ragdollobject is the spawned character ragdoll and rgdobject the child bone the line
	/// follows; policeragdollobject and policergdobject play the same roles for the police prefab.
	/// </summary>
	public GameObject rgdobject, ragdollobject, policeragdoll, policergdobject, policeragdollobject;
	/// <summary>
	/// Indexed by target tag: "1" to "5" use entries 0 to 4, "Human" 5 and "girl" 6, while the bike
	/// tags yellow, red and black reuse 2, 3 and 4, so at least seven entries are needed.
	/// </summary>
	public GameObject[] ragdoll;
	/// <summary>
	/// Captured once in Start as this object's position plus 0.2 up and 0.2 along z.
	/// </summary>
	public Vector3 offset;
	public int killCount;
	public GameObject policeCar, policeCarPosition, deathAudio;
	/// <summary>
	/// die[0] plays for most kills and die[1] for the "girl" tag, so the array needs at least two
	/// sources.
	/// </summary>
	public AudioSource[] die;
	/// <summary>
	/// UI objects hidden while the loading or rating panel shows and shown again by closeLoading,
	/// oks and cancels.
	/// </summary>
	public GameObject[] controls;


	/// <summary>
	/// Set by cancels; it lets the next ad timeout show the loading panel even while ratingss is
	/// active, once, after which Update clears it.
	/// </summary>
	public bool dis;

	/// <summary>
	/// Publishes this instance through the static ropethrow, arms both ragdoll guards so the first
	/// objecthit swap can run, and writes 0 to GameCoins so each scene start counts coins from
	/// zero.
	/// </summary>
	void Start()
	{
		offset = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z + 0.2f);
		ropethrow = this;
		ragdollcreated = true;
		policeragdollcreated = true;
		PlayerPrefs.SetInt("GameCoins", 0);
	}

	/// <summary>
	/// Every kill path calls this, so it is the one place a kill raises crimeRate through Kills.
	/// </summary>
	public void Call_Fun()
	{
		Kills();
	}
	/// <summary>
	/// Runs through Invoke with a 0.1 second delay from instloading and Update, and spawns a new
	/// copy of ads each time.
	/// </summary>
	public void instad()
	{

		Instantiate(ads);
	}

	/// <summary>
	/// If the loading panel is showing, hides it and queues an ads spawn 0.1 seconds later; if it
	/// is already hidden nothing happens, so repeated calls spawn ads at most once per panel
	/// showing.
	/// </summary>
	public void instloading()
	{
		if (loadings.activeSelf)
		{
			loadings.SetActive(false);

			Invoke("instad", 0.1f);
		}
	}
	/// <summary>
	/// Refills the ad timer to a full 60 seconds, so the next timeout comes a minute after the
	/// panel closes, then hides loadings and shows every control.
	/// </summary>
	public void closeLoading()
	{

		timeLeft = 60;
		loadings.SetActive(false);
		for (int i = 0; i < controls.Length; i++)
		{
			controls[i].SetActive(true);
		}
	}
	/// <summary>
	/// Steps run in a fixed order each frame: ad timer, rating countdown, crime check, spread
	/// easing, K throw, justgo push, approach phase, hold phase, Alpha2 attack, Alpha1 release,
	/// then the objecthit swap; the hold phase reads ragdoll fields the approach phase set earlier
	/// in the same frame.
	/// </summary>
	void Update()
	{

		// At 60 frames per second deltaTime is about 0.0167, so roughly 3600 frames pass before
		// the timer goes below zero and is refilled to 60.
		timeLeft -= Time.deltaTime;
		if (timeLeft < 0)
		{
			timeLeft = 60;

			// With the rating panel hidden the loading panel is shown; with it visible, only when
			// cancels set dis, which is then used up. The ads spawn and the hiding of the controls
			// happen in every case.
			if (!ratingss.activeSelf)
			{
				loadings.SetActive(true);
			}
			else if (ratingss.activeSelf && dis)
			{
				loadings.SetActive(true);
				dis = false;
			}

			Invoke("instad", 0.1f);
			for (int i = 0; i < controls.Length; i++)
			{
				controls[i].SetActive(false);
			}
		}


		// tickss counts dismissals: cancels adds 1 and oks writes 4. After three cancels or one ok
		// the countdown freezes at the 300 those methods refill, so it never falls below zero
		// again and the prompt stops.
		if (ratinglefts >= 0 && PlayerPrefs.GetInt("tickss") < 3)
		{
			ratinglefts -= Time.deltaTime;
		}

		// Once the countdown falls below zero, showratings is called every frame until cancels
		// or oks refills it.
		if (ratinglefts < 0)
		{
			showratings();
		}

		gameObject.transform.Rotate(0, 0, 0);

		// Any crimeRate above 1 clears policeState and queues Police, which sets it back 0.1
		// seconds later, and this repeats every frame. Kills adds 0.05 per call, so starting from
		// zero the rate passes 1 after about 20 kills, and surely by the 21st.
		if (PlayerPrefs.GetFloat("crimeRate") > 1)
		{
			policeState = false;
			Invoke("Police", 0.1f);
		}
		// With one ray the spread moves 2% of the way to 0 each frame, so 0.025 becomes 0.0245
		// after one frame. With several rays it moves 3% of the way toward 0.025.
		if (rayscount == 1)
		{
			currentRecoilrope = Mathf.Lerp(currentRecoilrope, 0, 0.02f);
		}
		else
		{
			currentRecoilrope = Mathf.Lerp(currentRecoilrope, 0.025f, 0.03f);
		}
		// K only throws while the line on gb is disabled, so a new throw needs an earlier hold
		// released by Alpha1 or Alpha2 first; lookfal clears lookonce 0.2 seconds later.
		if (CFInput.GetKey(KeyCode.K) && gb.GetComponent<LineRenderer>().enabled == false)
		{
			RayShoot();
			Invoke("lookfal", 0.2f);
		}

		// While justgo is set the Alpha2 target is shoved each frame. Lerp from p to p plus a unit
		// direction with factor t moves it t units, so this is 0.13 up and 0.5 forward per frame
		// for non-character tags and 0.2 up and 0.251 forward for the character tags in the else
		// branch.
		if (justgo && superrays.transform != null && superrays.transform.GetComponent<Rigidbody>() != null)
		{
			if (superrays.transform.tag != "1" && superrays.transform.tag != "2" && superrays.transform.tag != "3"
				&& superrays.transform.tag != "4" && superrays.transform.tag != "5" && superrays.transform.tag != "girl")
			{
				superrays.transform.position = Vector3.Lerp(superrays.transform.position, superrays.transform.position + neck.transform.up, 0.13f);
				superrays.transform.position = Vector3.Lerp(superrays.transform.position, superrays.transform.position + neck.transform.forward, 0.5f);
				superrays.transform.Rotate(superrays.transform.rotation.x + 4, superrays.transform.rotation.y + 4, superrays.transform.rotation.z + 4);
			}
			else
			{
				superrays.transform.position = Vector3.Lerp(superrays.transform.position, superrays.transform.position + neck.transform.up, 0.2f);
				superrays.transform.position = Vector3.Lerp(superrays.transform.position, superrays.transform.position + neck.transform.forward, 0.251f);
				superrays.transform.Rotate(superrays.transform.rotation.x + 3, superrays.transform.rotation.y + 3, superrays.transform.rotation.z + 3);
			}


		}

		// After a single Alpha2 press supers sets justgo at 0.15 seconds and jussgo clears it at
		// 2.2, giving about 2.05 seconds of pushing: roughly 123 frames at 60 frames per second,
		// or about 31 units forward.
		if (justgo && hitObject != null)
		{
			hitObject.transform.position = Vector3.Lerp(hitObject.transform.position, hitObject.transform.position + neck.transform.forward, 0.251f);
			hitObject.transform.position = Vector3.Lerp(hitObject.transform.position, hitObject.transform.position + neck.transform.up, 0.13f);
			hitObject.transform.Rotate(hitObject.transform.rotation.x + 3, hitObject.transform.rotation.y + 3, hitObject.transform.rotation.z + 3);
		}

		// Approach phase. Most branches refresh the line start at gb, then either finish when the
		// line is short enough for the tag or lift the target and move it 1.5 times deltaTime of
		// the way to gb. Finishing clears pullnear and sets cancelpull, so the hold phase takes
		// over in this same frame.
		if (pullnear)
		{
			// Character tags "1" to "5" finish under 12 units: they play die[0], spawn the
			// matching ragdoll one unit above the hit collider, count a kill and add 10 coins.
			if (centerHit.transform.tag == "1")
			{
				gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
				// The distance is between the two line points, so position 1 must still hold last
				// frame's target point; RayShoot sets it when latching and the lift branch updates
				// it every frame.
				if (Vector3.Distance(gb.GetComponent<LineRenderer>().GetPosition(0), gb.GetComponent<LineRenderer>().GetPosition(1)) < 12f)
				{
					pullnear = false;
					if (equipped)
					{

						equipped = false;


					}
					cancelpull = true;
					die[0].Play();
					// The ragdoll copies the collider's rotation; the original character stays
					// active until the hold phase disables its collider object on later frames.
					ragdollobject = Instantiate(ragdoll[0].gameObject, new Vector3(centerHit.collider.gameObject.transform.position.x, centerHit.collider.gameObject.transform.position.y + 1, centerHit.collider.gameObject.transform.position.z), centerHit.collider.gameObject.transform.rotation);
					// The GetChild path to the bone the line follows differs per prefab and must
					// match that prefab's hierarchy, or the call throws when an index is out of
					// range.
					rgdobject = ragdollobject.transform.GetChild(0).GetChild(0).gameObject;
					Call_Fun();
					PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 10);

					gb.GetComponent<LineRenderer>().SetPosition(1, rgdobject.transform.position);
					// A single Lerp by 5 times deltaTime, about 0.083 at 60 frames per second,
					// only nudges the bone once; the hold phase keeps pulling from the next frame
					// on.
					rgdobject.transform.position = Vector3.Lerp(rgdobject.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 5 * Time.deltaTime);
					rgdobject.transform.Rotate(rgdobject.transform.rotation.x + 0.2f, rgdobject.transform.rotation.y + 0.2f, rgdobject.transform.rotation.z + 0.2f);
				}
				else
				{
					// The target is raised 0.2 units every frame before the pull, so it climbs
					// while it approaches.
					centerHit.transform.position = new Vector3(centerHit.transform.position.x, centerHit.transform.position.y + 0.2f, centerHit.transform.position.z);
					gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);
					centerHit.transform.position = Vector3.Lerp(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);
					// Rotate reads its arguments as Euler degrees, and a quaternion's x, y and z
					// each lie between -1 and 1, so this turns the target by at most 1.2 degrees
					// per axis each frame.
					centerHit.transform.Rotate(centerHit.transform.rotation.x + 0.2f, centerHit.transform.rotation.y + 0.2f, centerHit.transform.rotation.z + 0.2f);
				}
			}
			else if (centerHit.transform.tag == "2")
			{
				// Same flow as tag "1", except ragdoll[1] is spawned and the kill and coins are
				// counted after the bone is moved.
				gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
				if (Vector3.Distance(gb.GetComponent<LineRenderer>().GetPosition(0), gb.GetComponent<LineRenderer>().GetPosition(1)) < 12f)
				{
					pullnear = false;
					if (equipped)
					{

						equipped = false;

					}
					cancelpull = true;
					die[0].Play();
					ragdollobject = Instantiate(ragdoll[1].gameObject, new Vector3(centerHit.collider.gameObject.transform.position.x, centerHit.collider.gameObject.transform.position.y + 1, centerHit.collider.gameObject.transform.position.z), centerHit.collider.gameObject.transform.rotation);
					// A deeper child path than the ragdoll[0] prefab uses, so it is tied to the
					// ragdoll[1] hierarchy.
					rgdobject = ragdollobject.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).gameObject;


					gb.GetComponent<LineRenderer>().SetPosition(1, rgdobject.transform.position);
					rgdobject.transform.position = Vector3.Lerp(rgdobject.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 5 * Time.deltaTime);
					rgdobject.transform.Rotate(rgdobject.transform.rotation.x + 0.2f, rgdobject.transform.rotation.y + 0.2f, rgdobject.transform.rotation.z + 0.2f);
					Call_Fun();
					PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 10);
				}
				else
				{
					centerHit.transform.position = new Vector3(centerHit.transform.position.x, centerHit.transform.position.y + 0.2f, centerHit.transform.position.z);
					gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);
					centerHit.transform.position = Vector3.Lerp(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);
					centerHit.transform.Rotate(centerHit.transform.rotation.x + 0.2f, centerHit.transform.rotation.y + 0.2f, centerHit.transform.rotation.z + 0.2f);
				}
			}
			else if (centerHit.transform.tag == "3")
			{
				gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
				if (Vector3.Distance(gb.GetComponent<LineRenderer>().GetPosition(0), gb.GetComponent<LineRenderer>().GetPosition(1)) < 12f)
				{
					pullnear = false;
					if (equipped)
					{

						equipped = false;



					}
					cancelpull = true;
					die[0].Play();
					ragdollobject = Instantiate(ragdoll[2].gameObject, new Vector3(centerHit.collider.gameObject.transform.position.x, centerHit.collider.gameObject.transform.position.y + 1, centerHit.collider.gameObject.transform.position.z), centerHit.collider.gameObject.transform.rotation);
					// Tags "3" and "4" both use this four-level path, into ragdoll[2] and
					// ragdoll[3] respectively.
					rgdobject = ragdollobject.transform.GetChild(3).GetChild(0).GetChild(0).GetChild(0).gameObject;
					Call_Fun();
					PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 10);

					gb.GetComponent<LineRenderer>().SetPosition(1, rgdobject.transform.position);
					rgdobject.transform.position = Vector3.Lerp(rgdobject.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 5 * Time.deltaTime);
					rgdobject.transform.Rotate(rgdobject.transform.rotation.x + 0.2f, rgdobject.transform.rotation.y + 0.2f, rgdobject.transform.rotation.z + 0.2f);
				}
				else
				{
					centerHit.transform.position = new Vector3(centerHit.transform.position.x, centerHit.transform.position.y + 0.2f, centerHit.transform.position.z);
					gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);
					centerHit.transform.position = Vector3.Lerp(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);
					centerHit.transform.Rotate(centerHit.transform.rotation.x + 0.2f, centerHit.transform.rotation.y + 0.2f, centerHit.transform.rotation.z + 0.2f);
				}
			}
			else if (centerHit.transform.tag == "4")
			{
				gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
				if (Vector3.Distance(gb.GetComponent<LineRenderer>().GetPosition(0), gb.GetComponent<LineRenderer>().GetPosition(1)) < 12f)
				{
					pullnear = false;
					if (equipped)
					{

						equipped = false;

					}
					cancelpull = true;
					die[0].Play();
					ragdollobject = Instantiate(ragdoll[3].gameObject, new Vector3(centerHit.collider.gameObject.transform.position.x, centerHit.collider.gameObject.transform.position.y + 1, centerHit.collider.gameObject.transform.position.z), centerHit.collider.gameObject.transform.rotation);
					rgdobject = ragdollobject.transform.GetChild(3).GetChild(0).GetChild(0).GetChild(0).gameObject;
					Call_Fun();
					PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 10);

					gb.GetComponent<LineRenderer>().SetPosition(1, rgdobject.transform.position);
					rgdobject.transform.position = Vector3.Lerp(rgdobject.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 5 * Time.deltaTime);
					rgdobject.transform.Rotate(rgdobject.transform.rotation.x + 0.2f, rgdobject.transform.rotation.y + 0.2f, rgdobject.transform.rotation.z + 0.2f);
				}
				else
				{
					centerHit.transform.position = new Vector3(centerHit.transform.position.x, centerHit.transform.position.y + 0.2f, centerHit.transform.position.z);
					gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);
					centerHit.transform.position = Vector3.Lerp(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);
					centerHit.transform.Rotate(centerHit.transform.rotation.x + 0.2f, centerHit.transform.rotation.y + 0.2f, centerHit.transform.rotation.z + 0.2f);
				}
			}
			else if (centerHit.transform.tag == "5")
			{
				gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
				if (Vector3.Distance(gb.GetComponent<LineRenderer>().GetPosition(0), gb.GetComponent<LineRenderer>().GetPosition(1)) < 12f)
				{
					pullnear = false;
					if (equipped)
					{

						equipped = false;

					}
					cancelpull = true;
					die[0].Play();
					ragdollobject = Instantiate(ragdoll[4].gameObject, new Vector3(centerHit.collider.gameObject.transform.position.x, centerHit.collider.gameObject.transform.position.y + 1, centerHit.collider.gameObject.transform.position.z), centerHit.collider.gameObject.transform.rotation);
					// Tag "5" uses ragdoll[4] with the same child path as ragdoll[1].
					rgdobject = ragdollobject.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).gameObject;
					Call_Fun();
					PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 10);

					gb.GetComponent<LineRenderer>().SetPosition(1, rgdobject.transform.position);
					rgdobject.transform.position = Vector3.Lerp(rgdobject.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 5 * Time.deltaTime);
					rgdobject.transform.Rotate(rgdobject.transform.rotation.x + 0.2f, rgdobject.transform.rotation.y + 0.2f, rgdobject.transform.rotation.z + 0.2f);
				}
				else
				{
					centerHit.transform.position = new Vector3(centerHit.transform.position.x, centerHit.transform.position.y + 0.2f, centerHit.transform.position.z);
					gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);
					centerHit.transform.position = Vector3.Lerp(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);
					centerHit.transform.Rotate(centerHit.transform.rotation.x + 0.2f, centerHit.transform.rotation.y + 0.2f, centerHit.transform.rotation.z + 0.2f);
				}
			}
			else if (centerHit.transform.tag == "girl")
			{
				// Unlike the other characters, the line end is moved to the target before the
				// check, so the distance is current, and the threshold is 17 units; this tag plays
				// die[1] and spawns ragdoll[6].
				gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
				gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);

				if (Vector3.Distance(gb.GetComponent<LineRenderer>().GetPosition(0), gb.GetComponent<LineRenderer>().GetPosition(1)) < 17f)
				{
					pullnear = false;
					if (equipped)
					{

						equipped = false;

					}
					cancelpull = true;
					die[1].Play();
					ragdollobject = Instantiate(ragdoll[6].gameObject, new Vector3(centerHit.collider.gameObject.transform.position.x, centerHit.collider.gameObject.transform.position.y + 1, centerHit.collider.gameObject.transform.position.z), centerHit.collider.gameObject.transform.rotation);
					rgdobject = ragdollobject.transform.GetChild(1).gameObject;
					Call_Fun();
					PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 10);

					gb.GetComponent<LineRenderer>().SetPosition(1, rgdobject.transform.position);
					rgdobject.transform.position = Vector3.Lerp(rgdobject.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 5 * Time.deltaTime);
					rgdobject.transform.Rotate(rgdobject.transform.rotation.x + 0.2f, rgdobject.transform.rotation.y + 0.2f, rgdobject.transform.rotation.z + 0.2f);



				}
				else
				{
					centerHit.transform.position = new Vector3(centerHit.transform.position.x, centerHit.transform.position.y + 0.2f, centerHit.transform.position.z);
					gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);
					centerHit.transform.position = Vector3.Lerp(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);
					centerHit.transform.Rotate(centerHit.transform.rotation.x + 0.2f, centerHit.transform.rotation.y + 0.2f, centerHit.transform.rotation.z + 0.2f);
				}
			}
			else if (centerHit.transform.tag == "Human")
			{
				// Human spawns ragdoll[5] and follows its child at GetChild(2).GetChild(0), the
				// same bone the objecthit swap kicks.
				gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);

				if (Vector3.Distance(gb.GetComponent<LineRenderer>().GetPosition(0), gb.GetComponent<LineRenderer>().GetPosition(1)) < 12f)
				{
					pullnear = false;
					if (equipped)
					{

						equipped = false;

					}
					cancelpull = true;
					die[0].Play();
					ragdollobject = Instantiate(ragdoll[5].gameObject, new Vector3(centerHit.collider.gameObject.transform.position.x, centerHit.collider.gameObject.transform.position.y + 1, centerHit.collider.gameObject.transform.position.z), centerHit.collider.gameObject.transform.rotation);
					rgdobject = ragdollobject.transform.GetChild(2).GetChild(0).gameObject;
					gb.GetComponent<LineRenderer>().SetPosition(1, rgdobject.transform.position);
					PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 10);
					Call_Fun();
					rgdobject.transform.position = Vector3.Lerp(rgdobject.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 5 * Time.deltaTime);
					rgdobject.transform.Rotate(rgdobject.transform.rotation.x + 0.2f, rgdobject.transform.rotation.y + 0.2f, rgdobject.transform.rotation.z + 0.2f);
				}
				else
				{
					centerHit.transform.position = new Vector3(centerHit.transform.position.x, centerHit.transform.position.y + 0.2f, centerHit.transform.position.z);
					gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);
					centerHit.transform.position = Vector3.Lerp(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);
					centerHit.transform.Rotate(centerHit.transform.rotation.x + 0.2f, centerHit.transform.rotation.y + 0.2f, centerHit.transform.rotation.z + 0.2f);
				}
			}
			else if (centerHit.transform.tag == "police")
			{
				// Police finish only under 8 units, spawn policeragdoll into the separate police
				// fields and give 15 coins instead of 10.
				gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
				if (Vector3.Distance(gb.GetComponent<LineRenderer>().GetPosition(0), gb.GetComponent<LineRenderer>().GetPosition(1)) < 8f)
				{
					pullnear = false;
					if (equipped)
					{

						equipped = false;

					}
					cancelpull = true;
					die[0].Play();
					policeragdollobject = Instantiate(policeragdoll.gameObject, new Vector3(centerHit.collider.gameObject.transform.position.x, centerHit.collider.gameObject.transform.position.y + 1, centerHit.collider.gameObject.transform.position.z), centerHit.collider.gameObject.transform.rotation);
					policergdobject = policeragdollobject.transform.GetChild(0).gameObject;
					Call_Fun();
					PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 15);

					gb.GetComponent<LineRenderer>().SetPosition(1, policergdobject.transform.position);
					policergdobject.transform.position = Vector3.Lerp(policergdobject.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 5 * Time.deltaTime);
					policergdobject.transform.Rotate(policergdobject.transform.rotation.x + 0.2f, policergdobject.transform.rotation.y + 0.2f, policergdobject.transform.rotation.z + 0.2f);
				}
				else
				{
					centerHit.transform.position = new Vector3(centerHit.transform.position.x, centerHit.transform.position.y + 0.2f, centerHit.transform.position.z);
					gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);
					centerHit.transform.position = Vector3.Lerp(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);
					centerHit.transform.Rotate(centerHit.transform.rotation.x + 0.2f, centerHit.transform.rotation.y + 0.2f, centerHit.transform.rotation.z + 0.2f);
				}
			}
			else if (centerHit.transform.tag == "Vehicle")
			{
				// Plain vehicles finish under 10 units with no ragdoll, sound, kill or coins; the
				// hold phase keeps dragging the vehicle itself.
				gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
				if (Vector3.Distance(gb.GetComponent<LineRenderer>().GetPosition(0), gb.GetComponent<LineRenderer>().GetPosition(1)) < 10f)
				{
					pullnear = false;
					if (equipped)
					{

						equipped = false;

					}
					cancelpull = true;

					gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);
					centerHit.transform.position = Vector3.Lerp(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);
					centerHit.transform.Rotate(centerHit.transform.rotation.x + 0.2f, centerHit.transform.rotation.y + 0.2f, centerHit.transform.rotation.z + 0.2f);
				}

				else
				{
					// Vehicles are lifted 0.26 units per frame rather than 0.2.
					centerHit.transform.position = new Vector3(centerHit.transform.position.x, centerHit.transform.position.y + 0.26f, centerHit.transform.position.z);
					gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);
					centerHit.transform.position = Vector3.Lerp(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);
					centerHit.transform.Rotate(centerHit.transform.rotation.x + 0.2f, centerHit.transform.rotation.y + 0.2f, centerHit.transform.rotation.z + 0.2f);
				}
			}
			else if (centerHit.transform.tag == "StationaryVehicle")
			{
				// Unlike most branches, this reads the line start from the previous frame before
				// refreshing it. It finishes at 30 units or less, the same limit RayShoot latches
				// within, and gives 20 coins but counts no kill.
				if (Vector3.Distance(gb.GetComponent<LineRenderer>().GetPosition(0), gb.GetComponent<LineRenderer>().GetPosition(1)) <= 30f)
				{
					pullnear = false;
					PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 20);
					if (equipped)
					{
						equipped = false;
					}
					cancelpull = true;

					gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
					gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);

				}

				else
				{
					centerHit.transform.position = new Vector3(centerHit.transform.position.x, centerHit.transform.position.y + 0.26f, centerHit.transform.position.z);

					gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
					gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);
					centerHit.transform.position = Vector3.Lerp(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);
					centerHit.transform.Rotate(centerHit.transform.rotation.x + 0.2f, centerHit.transform.rotation.y + 0.2f, centerHit.transform.rotation.z + 0.2f);

				}
			}
			else if (centerHit.transform.tag == "MovingVehicle")
			{
				// Moving vehicles finish at 50 units or less, which matches RayShoot's 50-unit
				// latch limit. They give 29 coins, count a kill and hide any driver; the target
				// needs a CarComponents component.
				if (Vector3.Distance(gb.GetComponent<LineRenderer>().GetPosition(0), gb.GetComponent<LineRenderer>().GetPosition(1)) <= 50f)
				{
					pullnear = false;
					if (equipped)
					{

						equipped = false;

					}
					cancelpull = true;

					gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
					gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);
					PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 29);
					centerHit.transform.Rotate(centerHit.transform.rotation.x + 0.2f, centerHit.transform.rotation.y + 0.2f, centerHit.transform.rotation.z + 0.2f);
					Call_Fun();
					// The driver object is only deactivated and its reference is left set, so
					// later passes find it again.
					if (centerHit.transform.gameObject.GetComponent<CarComponents>().driver != null)
					{
						centerHit.transform.gameObject.GetComponent<CarComponents>().driver.transform.gameObject.SetActive(false);
					}

				}

				else
				{
					centerHit.transform.position = new Vector3(centerHit.transform.position.x, centerHit.transform.position.y + 0.26f, centerHit.transform.position.z);

					gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
					gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);
					centerHit.transform.position = Vector3.Lerp(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);
				}
			}
			else if (centerHit.transform.tag == "policeai")
			{
				// Same flow as MovingVehicle, including the CarComponents requirement.
				if (Vector3.Distance(gb.GetComponent<LineRenderer>().GetPosition(0), gb.GetComponent<LineRenderer>().GetPosition(1)) <= 50f)
				{
					pullnear = false;
					if (equipped)
					{

						equipped = false;
					}
					cancelpull = true;

					gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
					gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);
					PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 29);
					centerHit.transform.Rotate(centerHit.transform.rotation.x + 0.2f, centerHit.transform.rotation.y + 0.2f, centerHit.transform.rotation.z + 0.2f);
					Call_Fun();
					if (centerHit.transform.gameObject.GetComponent<CarComponents>().driver != null)
					{
						centerHit.transform.gameObject.GetComponent<CarComponents>().driver.transform.gameObject.SetActive(false);
					}
				}
				else
				{
					centerHit.transform.position = new Vector3(centerHit.transform.position.x, centerHit.transform.position.y + 0.26f, centerHit.transform.position.z);

					gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
					gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);
					centerHit.transform.position = Vector3.Lerp(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);
				}
			}
			else if (centerHit.transform.tag == "yellow")
			{
				// Bikes finish at 50 units, count a kill and give 25 coins even when no one rides
				// them. If a driver is set it is hidden and cleared, driving stops, and ragdoll[2]
				// is spawned for the line to follow.
				if (Vector3.Distance(gb.GetComponent<LineRenderer>().GetPosition(0), gb.GetComponent<LineRenderer>().GetPosition(1)) <= 50f)
				{
					pullnear = false;
					if (equipped)
					{
						equipped = false;
					}
					cancelpull = true;
					Call_Fun();
					die[0].Play();
					PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 25);
					gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
					gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);
					centerHit.transform.Rotate(centerHit.transform.rotation.x + 0.2f, centerHit.transform.rotation.y + 0.2f, centerHit.transform.rotation.z + 0.2f);
					// Needs a BikeComponents component on the hit transform, since it is read
					// without a null check.
					if (centerHit.transform.gameObject.GetComponent<BikeComponents>().driver != null)
					{
						centerHit.transform.gameObject.GetComponent<BikeComponents>().driving = false;
						centerHit.transform.gameObject.GetComponent<BikeComponents>().driver.transform.gameObject.SetActive(false);
						centerHit.transform.gameObject.GetComponent<BikeComponents>().driver = null;
						ragdollobject = Instantiate(ragdoll[2].gameObject, new Vector3(centerHit.collider.gameObject.transform.position.x, centerHit.collider.gameObject.transform.position.y + 1, centerHit.collider.gameObject.transform.position.z), centerHit.collider.gameObject.transform.rotation);
						rgdobject = ragdollobject.transform.GetChild(3).GetChild(0).GetChild(0).GetChild(0).gameObject;

						gb.GetComponent<LineRenderer>().SetPosition(1, rgdobject.transform.position);
						rgdobject.transform.position = Vector3.Lerp(rgdobject.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 5 * Time.deltaTime);
						rgdobject.transform.Rotate(rgdobject.transform.rotation.x + 0.2f, rgdobject.transform.rotation.y + 0.2f, rgdobject.transform.rotation.z + 0.2f);
					}
				}
				else
				{
					centerHit.transform.position = new Vector3(centerHit.transform.position.x, centerHit.transform.position.y + 0.26f, centerHit.transform.position.z);

					gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
					gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);
					centerHit.transform.position = Vector3.Lerp(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);
				}
			}
			else if (centerHit.transform.tag == "red")
			{
				// Same as yellow, with ragdoll[3] and the four-level child path.
				if (Vector3.Distance(gb.GetComponent<LineRenderer>().GetPosition(0), gb.GetComponent<LineRenderer>().GetPosition(1)) <= 50f)
				{
					pullnear = false;
					if (equipped)
					{
						equipped = false;
					}
					cancelpull = true;
					die[0].Play();
					Call_Fun();
					PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 25);
					gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
					gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);
					centerHit.transform.Rotate(centerHit.transform.rotation.x + 0.2f, centerHit.transform.rotation.y + 0.2f, centerHit.transform.rotation.z + 0.2f);
					if (centerHit.transform.gameObject.GetComponent<BikeComponents>().driver != null)
					{
						centerHit.transform.gameObject.GetComponent<BikeComponents>().driving = false;
						centerHit.transform.gameObject.GetComponent<BikeComponents>().driver.transform.gameObject.SetActive(false);
						centerHit.transform.gameObject.GetComponent<BikeComponents>().driver = null;
						ragdollobject = Instantiate(ragdoll[3].gameObject, new Vector3(centerHit.collider.gameObject.transform.position.x, centerHit.collider.gameObject.transform.position.y + 1, centerHit.collider.gameObject.transform.position.z), centerHit.collider.gameObject.transform.rotation);
						rgdobject = ragdollobject.transform.GetChild(3).GetChild(0).GetChild(0).GetChild(0).gameObject;

						gb.GetComponent<LineRenderer>().SetPosition(1, rgdobject.transform.position);
						rgdobject.transform.position = Vector3.Lerp(rgdobject.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 5 * Time.deltaTime);
						rgdobject.transform.Rotate(rgdobject.transform.rotation.x + 0.2f, rgdobject.transform.rotation.y + 0.2f, rgdobject.transform.rotation.z + 0.2f);
					}
				}
				else
				{
					centerHit.transform.position = new Vector3(centerHit.transform.position.x, centerHit.transform.position.y + 0.26f, centerHit.transform.position.z);

					gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
					gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);
					centerHit.transform.position = Vector3.Lerp(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);
				}
			}
			else if (centerHit.transform.tag == "black")
			{
				// Same as yellow, with ragdoll[4] and the ragdoll[1]-style child path.
				if (Vector3.Distance(gb.GetComponent<LineRenderer>().GetPosition(0), gb.GetComponent<LineRenderer>().GetPosition(1)) <= 50f)
				{
					pullnear = false;
					if (equipped)
					{
						equipped = false;
					}
					cancelpull = true;
					die[0].Play();
					Call_Fun();
					PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 25);
					gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
					gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);
					centerHit.transform.Rotate(centerHit.transform.rotation.x + 0.2f, centerHit.transform.rotation.y + 0.2f, centerHit.transform.rotation.z + 0.2f);
					if (centerHit.transform.gameObject.GetComponent<BikeComponents>().driver != null)
					{
						centerHit.transform.gameObject.GetComponent<BikeComponents>().driving = false;
						centerHit.transform.gameObject.GetComponent<BikeComponents>().driver.transform.gameObject.SetActive(false);
						centerHit.transform.gameObject.GetComponent<BikeComponents>().driver = null;
						ragdollobject = Instantiate(ragdoll[4].gameObject, new Vector3(centerHit.collider.gameObject.transform.position.x, centerHit.collider.gameObject.transform.position.y + 1, centerHit.collider.gameObject.transform.position.z), centerHit.collider.gameObject.transform.rotation);
						rgdobject = ragdollobject.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).gameObject;

						gb.GetComponent<LineRenderer>().SetPosition(1, rgdobject.transform.position);
						rgdobject.transform.position = Vector3.Lerp(rgdobject.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 5 * Time.deltaTime);
						rgdobject.transform.Rotate(rgdobject.transform.rotation.x + 0.2f, rgdobject.transform.rotation.y + 0.2f, rgdobject.transform.rotation.z + 0.2f);
					}
				}

				else
				{
					centerHit.transform.position = new Vector3(centerHit.transform.position.x, centerHit.transform.position.y + 0.26f, centerHit.transform.position.z);

					gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
					gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);
					centerHit.transform.position = Vector3.Lerp(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);
				}
			}
		}

		// Hold phase: runs every frame after an approach finishes until Alpha1 or Alpha2 clears
		// cancelpull. Each branch re-enables the line, pins it between gb and the target or its
		// ragdoll bone, and keeps pulling by 1.5 times deltaTime; at 60 frames per second that is
		// 0.025, so a bone 20 units away closes 0.5 units that frame.
		if (cancelpull)
		{


			if (centerHit.transform.tag == "Vehicle")
			{
				// When pbb is neither flying nor ending a flight the camera distance becomes 5 and
				// every child rigidbody uses gravity; while flying, gravity is switched off for
				// them.
				if (!pbb.flynow && !pbb.flyend)
				{
					pbb.GetComponent<CameraBehaviour>().maxDistance = 5f;
					foreach (Rigidbody childRigidbody in centerHit.transform.GetComponentsInChildren(typeof(Rigidbody)))
					{
						childRigidbody.useGravity = true;
					}
				}
				else if (pbb.flynow || pbb.flyend)
				{
					foreach (Rigidbody childRigidbody in centerHit.transform.GetComponentsInChildren(typeof(Rigidbody)))
					{
						childRigidbody.useGravity = false;
					}
				}
				gb.GetComponent<LineRenderer>().enabled = true;

				gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);

				gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);
				centerHit.transform.position = Vector3.Lerp(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);
			}
			else if (centerHit.transform.tag == "StationaryVehicle")
			{
				// The camera distance becomes 1.8, and the vehicle is only pulled while it is
				// farther than 6 units from gb, so it stops at about 6.
				pbb.GetComponent<CameraBehaviour>().maxDistance = 1.8f;
				gb.GetComponent<LineRenderer>().enabled = true;


				gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);

				gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);
				if (Vector3.Distance(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0)) > 6f)
				{
					centerHit.transform.position = Vector3.Lerp(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);
					centerHit.transform.Rotate(centerHit.transform.rotation.x + 0.2f, centerHit.transform.rotation.y + 0.2f, centerHit.transform.rotation.z + 0.2f);
				}
			}
			else if (centerHit.transform.tag == "MovingVehicle")
			{
				// Every frame the AI speed is zeroed and driving cleared, so the vehicle cannot
				// drive off during the hold; it is pulled until it is within 8 units.
				pbb.GetComponent<CameraBehaviour>().maxDistance = 1.8f;
				gb.GetComponent<LineRenderer>().enabled = true;
				centerHit.transform.gameObject.GetComponent<AIVehicle>().forwardSpeed = 0;
				if (centerHit.transform.gameObject.GetComponent<CarComponents>().driving)
				{
					centerHit.transform.gameObject.GetComponent<CarComponents>().driving = false;
				}
				gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);

				gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);

				if (Vector3.Distance(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0)) > 8f)
				{
					centerHit.transform.position = Vector3.Lerp(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);
				}
			}
			else if (centerHit.transform.tag == "policeai")
			{
				// Same as MovingVehicle; this branch also needs AIVehicle and CarComponents on the
				// target.
				pbb.GetComponent<CameraBehaviour>().maxDistance = 1.8f;
				gb.GetComponent<LineRenderer>().enabled = true;
				centerHit.transform.gameObject.GetComponent<AIVehicle>().forwardSpeed = 0;
				if (centerHit.transform.gameObject.GetComponent<CarComponents>().driving)
				{
					centerHit.transform.gameObject.GetComponent<CarComponents>().driving = false;
				}
				gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);

				gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);

				if (Vector3.Distance(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0)) > 8f)
				{
					centerHit.transform.position = Vector3.Lerp(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);
				}
			}
			else if (centerHit.transform.tag == "yellow")
			{
				// Bikes set the camera distance to 6, set pull on AIVehicle and zero its speed,
				// and are pulled until within 8 units.
				pbb.GetComponent<CameraBehaviour>().maxDistance = 6;
				gb.GetComponent<LineRenderer>().enabled = true;
				centerHit.transform.gameObject.GetComponent<AIVehicle>().pull = true;
				centerHit.transform.gameObject.GetComponent<AIVehicle>().forwardSpeed = 0;
				if (centerHit.transform.gameObject.GetComponent<BikeControl>() != null)
				{
					// Invoke is queued every frame, but rotationApplyNearState tilts only while
					// near is false. nearoff sets near to true 0.5 seconds later and RayShoot
					// resets it, so the tilt happens for one short window each throw.
					Invoke("rotationApplyNearState", 0.2f);
					centerHit.transform.GetComponent<BikeComponents>().driving = false;
				}
				gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);

				gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);
				if (Vector3.Distance(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0)) > 8f)
				{
					centerHit.transform.position = Vector3.Lerp(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);
				}
			}
			else if (centerHit.transform.tag == "red")
			{
				pbb.GetComponent<CameraBehaviour>().maxDistance = 6;
				gb.GetComponent<LineRenderer>().enabled = true;
				centerHit.transform.gameObject.GetComponent<AIVehicle>().pull = true;
				centerHit.transform.gameObject.GetComponent<AIVehicle>().forwardSpeed = 0;
				if (centerHit.transform.gameObject.GetComponent<BikeControl>() != null)
				{
					Invoke("rotationApplyNearState", 0.2f);
					centerHit.transform.GetComponent<BikeComponents>().driving = false;
				}
				gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);

				gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);
				if (Vector3.Distance(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0)) > 8f)
				{
					centerHit.transform.position = Vector3.Lerp(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);
				}
			}
			else if (centerHit.transform.tag == "black")
			{
				pbb.GetComponent<CameraBehaviour>().maxDistance = 6;
				gb.GetComponent<LineRenderer>().enabled = true;
				centerHit.transform.gameObject.GetComponent<AIVehicle>().pull = true;
				centerHit.transform.gameObject.GetComponent<AIVehicle>().forwardSpeed = 0;
				if (centerHit.transform.gameObject.GetComponent<BikeControl>() != null)
				{
					Invoke("rotationApplyNearState", 0.2f);
					centerHit.transform.GetComponent<BikeComponents>().driving = false;
				}
				gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);

				gb.GetComponent<LineRenderer>().SetPosition(1, centerHit.transform.position);
				if (Vector3.Distance(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0)) > 8f)
				{
					centerHit.transform.position = Vector3.Lerp(centerHit.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);
				}
			}
			else if (centerHit.transform.tag == "1")
			{

				// Character branches deactivate the original collider object every frame and drag
				// the spawned ragdoll bone instead; ragdollobject must still be set from the
				// approach phase, or reading its rigidbodies throws.
				if (!pbb.flynow && !pbb.flyend)
				{
					pbb.GetComponent<CameraBehaviour>().maxDistance = 5f;
					foreach (Rigidbody childRigidbody in ragdollobject.GetComponentsInChildren(typeof(Rigidbody)))
					{
						childRigidbody.useGravity = true;
					}
				}
				else if (pbb.flynow || pbb.flyend)
				{
					foreach (Rigidbody childRigidbody in ragdollobject.GetComponentsInChildren(typeof(Rigidbody)))
					{
						childRigidbody.useGravity = false;
					}
				}
				gb.GetComponent<LineRenderer>().enabled = true;
				centerHit.collider.gameObject.SetActive(false);
				gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
				gb.GetComponent<LineRenderer>().SetPosition(1, rgdobject.transform.position);
				rgdobject.transform.position = Vector3.Lerp(rgdobject.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);
			}
			else if (centerHit.transform.tag == "2")
			{
				// Same as tag "1"; tags "3", "4", "5", "girl" and "Human" below repeat this
				// pattern with the same ragdoll fields.
				if (!pbb.flynow && !pbb.flyend)
				{
					pbb.GetComponent<CameraBehaviour>().maxDistance = 5f;
					foreach (Rigidbody childRigidbody in ragdollobject.GetComponentsInChildren(typeof(Rigidbody)))
					{
						childRigidbody.useGravity = true;
					}
				}
				else if (pbb.flynow || pbb.flyend)
				{
					foreach (Rigidbody childRigidbody in ragdollobject.GetComponentsInChildren(typeof(Rigidbody)))
					{
						childRigidbody.useGravity = false;
					}
				}
				gb.GetComponent<LineRenderer>().enabled = true;
				centerHit.collider.gameObject.SetActive(false);
				gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
				gb.GetComponent<LineRenderer>().SetPosition(1, rgdobject.transform.position);
				rgdobject.transform.position = Vector3.Lerp(rgdobject.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);

			}
			else if (centerHit.transform.tag == "3")
			{
				if (!pbb.flynow && !pbb.flyend)
				{
					pbb.GetComponent<CameraBehaviour>().maxDistance = 5f;
					foreach (Rigidbody childRigidbody in ragdollobject.GetComponentsInChildren(typeof(Rigidbody)))
					{
						childRigidbody.useGravity = true;
					}
				}
				else if (pbb.flynow || pbb.flyend)
				{
					foreach (Rigidbody childRigidbody in ragdollobject.GetComponentsInChildren(typeof(Rigidbody)))
					{
						childRigidbody.useGravity = false;
					}
				}
				gb.GetComponent<LineRenderer>().enabled = true;
				centerHit.collider.gameObject.SetActive(false);
				gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
				gb.GetComponent<LineRenderer>().SetPosition(1, rgdobject.transform.position);
				rgdobject.transform.position = Vector3.Lerp(rgdobject.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);

			}
			else if (centerHit.transform.tag == "4")
			{

				if (!pbb.flynow && !pbb.flyend)
				{
					pbb.GetComponent<CameraBehaviour>().maxDistance = 5f;
					foreach (Rigidbody childRigidbody in ragdollobject.GetComponentsInChildren(typeof(Rigidbody)))
					{
						childRigidbody.useGravity = true;
					}
				}
				else if (pbb.flynow || pbb.flyend)
				{
					foreach (Rigidbody childRigidbody in ragdollobject.GetComponentsInChildren(typeof(Rigidbody)))
					{
						childRigidbody.useGravity = false;
					}
				}
				gb.GetComponent<LineRenderer>().enabled = true;
				centerHit.collider.gameObject.SetActive(false);
				gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
				gb.GetComponent<LineRenderer>().SetPosition(1, rgdobject.transform.position);
				rgdobject.transform.position = Vector3.Lerp(rgdobject.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);

			}
			else if (centerHit.transform.tag == "5")
			{
				if (!pbb.flynow && !pbb.flyend)
				{
					pbb.GetComponent<CameraBehaviour>().maxDistance = 5f;
					foreach (Rigidbody childRigidbody in ragdollobject.GetComponentsInChildren(typeof(Rigidbody)))
					{
						childRigidbody.useGravity = true;
					}
				}
				else if (pbb.flynow || pbb.flyend)
				{
					foreach (Rigidbody childRigidbody in ragdollobject.GetComponentsInChildren(typeof(Rigidbody)))
					{
						childRigidbody.useGravity = false;
					}
				}
				gb.GetComponent<LineRenderer>().enabled = true;
				centerHit.collider.gameObject.SetActive(false);
				gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
				gb.GetComponent<LineRenderer>().SetPosition(1, rgdobject.transform.position);
				rgdobject.transform.position = Vector3.Lerp(rgdobject.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);
			}
			else if (centerHit.transform.tag == "girl")
			{

				if (!pbb.flynow && !pbb.flyend)
				{
					pbb.GetComponent<CameraBehaviour>().maxDistance = 5f;
					foreach (Rigidbody childRigidbody in ragdollobject.GetComponentsInChildren(typeof(Rigidbody)))
					{
						childRigidbody.useGravity = true;
					}
				}
				else if (pbb.flynow || pbb.flyend)
				{
					foreach (Rigidbody childRigidbody in ragdollobject.GetComponentsInChildren(typeof(Rigidbody)))
					{
						childRigidbody.useGravity = false;
					}
				}
				gb.GetComponent<LineRenderer>().enabled = true;
				centerHit.collider.gameObject.SetActive(false);
				gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
				gb.GetComponent<LineRenderer>().SetPosition(1, rgdobject.transform.position);
				rgdobject.transform.position = Vector3.Lerp(rgdobject.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);
			}
			else if (centerHit.transform.tag == "Human")
			{

				if (!pbb.flynow && !pbb.flyend)
				{
					pbb.GetComponent<CameraBehaviour>().maxDistance = 5f;
					foreach (Rigidbody childRigidbody in ragdollobject.GetComponentsInChildren(typeof(Rigidbody)))
					{
						childRigidbody.useGravity = true;
					}
				}
				else if (pbb.flynow || pbb.flyend)
				{
					foreach (Rigidbody childRigidbody in ragdollobject.GetComponentsInChildren(typeof(Rigidbody)))
					{
						childRigidbody.useGravity = false;
					}
				}
				gb.GetComponent<LineRenderer>().enabled = true;
				centerHit.collider.gameObject.SetActive(false);
				gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
				gb.GetComponent<LineRenderer>().SetPosition(1, rgdobject.transform.position);
				rgdobject.transform.position = Vector3.Lerp(rgdobject.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);
			}
			else if (centerHit.transform.tag == "police")
			{
				// Police use policeragdollobject and policergdobject instead of the shared ragdoll
				// fields.
				if (!pbb.flynow && !pbb.flyend)
				{
					pbb.GetComponent<CameraBehaviour>().maxDistance = 5f;
					foreach (Rigidbody childRigidbody in policeragdollobject.GetComponentsInChildren(typeof(Rigidbody)))
					{
						childRigidbody.useGravity = true;
					}
				}
				else if (pbb.flynow || pbb.flyend)
				{
					foreach (Rigidbody childRigidbody in policeragdollobject.GetComponentsInChildren(typeof(Rigidbody)))
					{
						childRigidbody.useGravity = false;
					}
				}
				gb.GetComponent<LineRenderer>().enabled = true;

				centerHit.collider.gameObject.SetActive(false);
				gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
				gb.GetComponent<LineRenderer>().SetPosition(1, policergdobject.transform.position);
				policergdobject.transform.position = Vector3.Lerp(policergdobject.transform.position, gb.GetComponent<LineRenderer>().GetPosition(0), 1.5f * Time.deltaTime);



			}


		}
		else
		{

			// Outside the hold phase, unless pbb is ending a flight, the camera distance jumps
			// straight to 2, because Lerp with a factor of 1 returns the end value.
			if (!pbb.flyend)
			{
				pbb.GetComponent<CameraBehaviour>().maxDistance = Mathf.Lerp(pbb.cameraBehaviour.maxDistance, 2, 1f);
			}
		}
		// Held keys report true every frame, so this attack and its Invoke calls repeat each frame
		// Alpha2 is down and a rigidbody is within range.
		if (CFInput.GetKey(KeyCode.Alpha2))
		{
			plani.Play("attack");

			// The ray points along empty's local back direction; the debug line is drawn 2 units
			// long while the cast reaches 4.
			Vector3 forward = empty.transform.TransformDirection(Vector3.back);
			Debug.DrawRay(empty.transform.position, forward * 2, Color.green);



			superhit = Physics.Raycast(empty.transform.position, forward, out superrays, 4f);
			if (superhit && superrays.transform.GetComponent<Rigidbody>() != null)
			{
				// Excludes the object named "Player" and the tags "Bone" and "Street". supers runs
				// 0.15 seconds later and jussgo 2.2 seconds later, so justgo lasts about 2.05
				// seconds for one press.
				if (superrays.transform.name != "Player" && superrays.transform.tag != "Bone" && superrays.transform.tag != "Street")
				{
					Invoke("supers", 0.15f);
					Invoke("jussgo", 2.2f);
					objecthit = true;
					pulledObject = superrays.transform.gameObject;
				}

			}

			// A missed raycast leaves superrays with no transform, so this block only acts on a
			// hit. It runs for any hit, with or without a rigidbody, and every branch disables the
			// line and clears both pull phases.
			if (superrays.transform != null)
			{
				// Moving vehicles stop, and if they have a driver it is hidden and cleared for 35
				// coins; this runs every frame the key is held, but the cleared driver stops the
				// coins repeating.
				if (superrays.transform.tag == "MovingVehicle")
				{
					gb.GetComponent<LineRenderer>().enabled = false;
					pullnear = false;
					cancelpull = false;

					superrays.transform.GetComponent<AIVehicle>().forwardSpeed = 0;
					if (superrays.transform.gameObject.GetComponent<CarComponents>().driver != null)
					{
						superrays.transform.gameObject.GetComponent<CarComponents>().driver.gameObject.SetActive(false);
						superrays.transform.gameObject.GetComponent<CarComponents>().driver = null;
						PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 35);
					}
				}
				// This starts a new if chain, so a MovingVehicle hit also reaches the final else,
				// which only repeats the line and flag clearing.
				if (superrays.transform.tag == "policeai")
				{
					gb.GetComponent<LineRenderer>().enabled = false;
					pullnear = false;
					cancelpull = false;

					// Police vehicles get their polisechasescript disabled instead of a speed
					// change.
					superrays.transform.GetComponent<polisechasescript>().enabled = false;
					if (superrays.transform.gameObject.GetComponent<CarComponents>().driver != null)
					{
						superrays.transform.gameObject.GetComponent<CarComponents>().driver.gameObject.SetActive(false);
						superrays.transform.gameObject.GetComponent<CarComponents>().driver = null;
						PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 35);
					}
				}
				else if (superrays.transform.tag == "yellow")
				{
					// Bikes get pull set and speed zeroed; a driver is hidden and cleared, die[0]
					// plays, 20 coins are added and ragdoll[2] is spawned above the bike.
					gb.GetComponent<LineRenderer>().enabled = false;
					pullnear = false;
					cancelpull = false;

					superrays.transform.GetComponent<AIVehicle>().pull = true;
					superrays.transform.GetComponent<AIVehicle>().forwardSpeed = 0;
					if (superrays.transform.gameObject.GetComponent<BikeComponents>().driver != null)
					{
						superrays.transform.gameObject.GetComponent<BikeComponents>().driving = false;
						superrays.transform.gameObject.GetComponent<BikeComponents>().driver.transform.gameObject.SetActive(false);
						superrays.transform.gameObject.GetComponent<BikeComponents>().driver = null;
						die[0].Play();
						PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 20);
						// The ragdoll is stored in ragdollobject and rgdobject, but the line is
						// already disabled, so nothing pulls it.
						ragdollobject = Instantiate(ragdoll[2].gameObject, new Vector3(superrays.collider.gameObject.transform.position.x, superrays.collider.gameObject.transform.position.y + 1, superrays.collider.gameObject.transform.position.z), superrays.collider.gameObject.transform.rotation);

						rgdobject = ragdollobject.transform.GetChild(3).GetChild(0).GetChild(0).GetChild(0).gameObject;
					}
				}
				else if (superrays.transform.tag == "black")
				{
					gb.GetComponent<LineRenderer>().enabled = false;
					pullnear = false;
					cancelpull = false;

					superrays.transform.GetComponent<AIVehicle>().pull = true;
					superrays.transform.GetComponent<AIVehicle>().forwardSpeed = 0;
					if (superrays.transform.gameObject.GetComponent<BikeComponents>().driver != null)
					{
						superrays.transform.gameObject.GetComponent<BikeComponents>().driving = false;
						superrays.transform.gameObject.GetComponent<BikeComponents>().driver.transform.gameObject.SetActive(false);
						superrays.transform.gameObject.GetComponent<BikeComponents>().driver = null;
						die[0].Play();
						PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 20);
						ragdollobject = Instantiate(ragdoll[4].gameObject, new Vector3(superrays.collider.gameObject.transform.position.x, superrays.collider.gameObject.transform.position.y + 1, superrays.collider.gameObject.transform.position.z), superrays.collider.gameObject.transform.rotation);
						rgdobject = ragdollobject.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).gameObject;
					}
				}
				else if (superrays.transform.tag == "red")
				{
					gb.GetComponent<LineRenderer>().enabled = false;
					pullnear = false;
					cancelpull = false;

					superrays.transform.GetComponent<AIVehicle>().pull = true;
					superrays.transform.GetComponent<AIVehicle>().forwardSpeed = 0;
					if (superrays.transform.gameObject.GetComponent<BikeComponents>().driver != null)
					{
						superrays.transform.gameObject.GetComponent<BikeComponents>().driving = false;
						superrays.transform.gameObject.GetComponent<BikeComponents>().driver.transform.gameObject.SetActive(false);
						superrays.transform.gameObject.GetComponent<BikeComponents>().driver = null;
						die[0].Play();
						PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 20);
						ragdollobject = Instantiate(ragdoll[3].gameObject, new Vector3(superrays.collider.gameObject.transform.position.x, superrays.collider.gameObject.transform.position.y + 1, superrays.collider.gameObject.transform.position.z), superrays.collider.gameObject.transform.rotation);
						rgdobject = ragdollobject.transform.GetChild(3).GetChild(0).GetChild(0).GetChild(0).gameObject;
					}
				}
				else
				{
					// Any other tag only releases the line and clears both phases.
					gb.GetComponent<LineRenderer>().enabled = false;
					pullnear = false;
					cancelpull = false;

				}
			}

		}
		// Alpha1 releases a throw; centerHit.transform is null after a camera ray misses, and this
		// check skips the release in that case.
		if (CFInput.GetKey(KeyCode.Alpha1))
		{
			if (centerHit.transform != null)
			{
				// Releasing vehicles re-enables their AIVehicle, and VehicleControl or BikeControl
				// when present, so they drive again after the hold.
				if (centerHit.transform.tag == "MovingVehicle")
				{
					gb.GetComponent<LineRenderer>().enabled = false;
					pullnear = false;
					cancelpull = false;

					centerHit.transform.gameObject.GetComponent<AIVehicle>().enabled = true;
					if (centerHit.transform.gameObject.GetComponent<VehicleControl>() != null)
					{
						centerHit.transform.gameObject.GetComponent<VehicleControl>().enabled = true;
					}
				}
				else if (centerHit.transform.tag == "policeai")
				{
					gb.GetComponent<LineRenderer>().enabled = false;
					pullnear = false;
					cancelpull = false;

					centerHit.transform.gameObject.GetComponent<AIVehicle>().enabled = true;
				}
				else if (centerHit.transform.tag == "yellow")
				{
					gb.GetComponent<LineRenderer>().enabled = false;
					pullnear = false;
					cancelpull = false;

					centerHit.transform.gameObject.GetComponent<AIVehicle>().enabled = true;
					if (centerHit.transform.gameObject.GetComponent<BikeControl>() != null)
					{
						centerHit.transform.gameObject.GetComponent<BikeControl>().enabled = true;
					}
				}
				else if (centerHit.transform.tag == "black")
				{
					gb.GetComponent<LineRenderer>().enabled = false;
					pullnear = false;
					cancelpull = false;

					centerHit.transform.gameObject.GetComponent<AIVehicle>().enabled = true;
					if (centerHit.transform.gameObject.GetComponent<BikeControl>() != null)
					{
						centerHit.transform.gameObject.GetComponent<BikeControl>().enabled = true;
					}
				}
				else if (centerHit.transform.tag == "red")
				{
					gb.GetComponent<LineRenderer>().enabled = false;
					pullnear = false;
					cancelpull = false;

					centerHit.transform.gameObject.GetComponent<AIVehicle>().enabled = true;
					if (centerHit.transform.gameObject.GetComponent<BikeControl>() != null)
					{
						centerHit.transform.gameObject.GetComponent<BikeControl>().enabled = true;
					}
				}
				else
				{
					// Other targets are released and ragdollobject is forgotten, though the
					// ragdoll instance stays in the scene.
					gb.GetComponent<LineRenderer>().enabled = false;
					pullnear = false;
					cancelpull = false;
					ragdollobject = null;
				}
			}
		}
		// Queued every frame while goathit is true; the first stophit call clears it a second
		// later.
		if (goathit)
		{
			Invoke("stophit", 1);
		}
		// Vehicle tags here only set rotate on polisechasescript or hide a fixed child of a bike.
		// Character tags turn toward this object and, when their guard allows it, are swapped once
		// for a ragdoll that counts a kill and adds coins.
		if (objecthit && pulledObject != null)
		{
			// Plain vehicles are matched so they do nothing here.
			if (pulledObject.tag == "Vehicle")
			{

			}
			else if (pulledObject.tag == "MovingVehicle")
			{
				if (pulledObject.GetComponent<polisechasescript>() != null)
				{
					pulledObject.GetComponent<polisechasescript>().rotate = true;
				}
			}
			else if (pulledObject.tag == "policeai")
			{
				if (pulledObject.GetComponent<polisechasescript>() != null)
				{
					pulledObject.GetComponent<polisechasescript>().rotate = true;
				}
			}
			else if (pulledObject.tag == "yellow")
			{
				// The GetChild(0).GetChild(2).GetChild(8) path is fixed, so every bike with
				// BikeControl must have that hierarchy or this throws.
				if (pulledObject.GetComponent<BikeControl>() != null)
				{
					pulledObject.transform.GetChild(0).GetChild(2).GetChild(8).gameObject.SetActive(false);
				}
			}
			else if (pulledObject.tag == "red")
			{
				if (pulledObject.GetComponent<BikeControl>() != null)
				{
					pulledObject.transform.GetChild(0).GetChild(2).GetChild(8).gameObject.SetActive(false);
				}
			}
			else if (pulledObject.tag == "black")
			{
				if (pulledObject.GetComponent<BikeControl>() != null)
				{
					pulledObject.transform.GetChild(0).GetChild(2).GetChild(8).gameObject.SetActive(false);
				}
			}
			else if (pulledObject.tag == "1")
			{
				if (pulledObject != null)
				{
					// Turning runs every frame, but the swap only runs while ragdollcreated is
					// true. After a swap the guard stays false until stopObjecthit runs two
					// seconds later, so another target picked in between only turns, by 0.1 times
					// deltaTime, about 0.0017 of the way per frame at 60 frames per second.
					pulledObject.transform.rotation = Quaternion.Slerp(pulledObject.transform.rotation, Quaternion.LookRotation(transform.position - pulledObject.transform.position), 0.1f * Time.deltaTime);

					if (ragdollcreated)
					{
						ragdollcreated = false;
						die[0].Play();
						// The collider is disabled and the object hidden before the ragdoll is
						// placed; a hidden object's transform is still readable, so the spawn uses
						// its last position and rotation.
						pulledObject.GetComponent<Collider>().enabled = false;
						pulledObject.SetActive(false);
						// The ragdoll is spawned one unit higher, then moved 0.11 units along
						// neck's up and 0.251 along its forward and given a small spin, before the
						// justgo push takes over.
						hitObject = Instantiate(ragdoll[0].gameObject, new Vector3(pulledObject.transform.position.x, pulledObject.transform.position.y + 1, pulledObject.transform.position.z), pulledObject.transform.rotation);
						hitObject.transform.position = Vector3.Lerp(hitObject.transform.position, hitObject.transform.position + neck.transform.up, 0.11f);
						hitObject.transform.position = Vector3.Lerp(hitObject.transform.position, hitObject.transform.position + neck.transform.forward, 0.251f);
						hitObject.transform.Rotate(hitObject.transform.rotation.x + 10, hitObject.transform.rotation.y + 10, hitObject.transform.rotation.z + 10);
						// Kill and 15 coins; Destroy only takes effect at the end of the frame,
						// and after that pulledObject compares equal to null, so the swap stops.
						Call_Fun();
						PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 15);
						Destroy(pulledObject);
					}
				}
			}
			else if (pulledObject.tag == "2")
			{
				if (pulledObject != null)
				{
					pulledObject.transform.rotation = Quaternion.Slerp(pulledObject.transform.rotation, Quaternion.LookRotation(transform.position - pulledObject.transform.position), 0.1f * Time.deltaTime);

					if (ragdollcreated)
					{
						ragdollcreated = false;
						die[0].Play();
						pulledObject.GetComponent<Collider>().enabled = false;
						pulledObject.SetActive(false);
						PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 15);
						hitObject = Instantiate(ragdoll[1].gameObject, new Vector3(pulledObject.transform.position.x, pulledObject.transform.position.y + 1, pulledObject.transform.position.z), pulledObject.transform.rotation);
						hitObject.transform.position = Vector3.Lerp(hitObject.transform.position, hitObject.transform.position + neck.transform.up, 0.13f);
						hitObject.transform.position = Vector3.Lerp(hitObject.transform.position, hitObject.transform.position + neck.transform.forward, 0.251f);
						hitObject.transform.Rotate(hitObject.transform.rotation.x + 8, hitObject.transform.rotation.y + 8, hitObject.transform.rotation.z + 8);
						Call_Fun();
						Destroy(pulledObject);
					}
				}
			}
			else if (pulledObject.tag == "3")
			{
				if (pulledObject != null)
				{
					pulledObject.transform.rotation = Quaternion.Slerp(pulledObject.transform.rotation, Quaternion.LookRotation(transform.position - pulledObject.transform.position), 0.1f * Time.deltaTime);

					if (ragdollcreated)
					{
						ragdollcreated = false;
						die[0].Play();
						pulledObject.GetComponent<Collider>().enabled = false;
						pulledObject.SetActive(false);
						PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 15);
						hitObject = Instantiate(ragdoll[2].gameObject, new Vector3(pulledObject.transform.position.x, pulledObject.transform.position.y + 1, pulledObject.transform.position.z), pulledObject.transform.rotation);
						Call_Fun();
						// Destroy is deferred to the end of the frame, so placing the ragdoll
						// afterwards still reads a live pulledObject.
						Destroy(pulledObject);
						hitObject.transform.position = Vector3.Lerp(hitObject.transform.position, hitObject.transform.position + neck.transform.up, 0.11f);
						hitObject.transform.position = Vector3.Lerp(hitObject.transform.position, hitObject.transform.position + neck.transform.forward, 0.251f);
						hitObject.transform.Rotate(hitObject.transform.rotation.x + 10, hitObject.transform.rotation.y + 10, hitObject.transform.rotation.z + 10);
					}
				}
			}
			else if (pulledObject.tag == "4")
			{
				if (pulledObject != null)
				{
					pulledObject.transform.rotation = Quaternion.Slerp(pulledObject.transform.rotation, Quaternion.LookRotation(transform.position - pulledObject.transform.position), 0.1f * Time.deltaTime);

					if (ragdollcreated)
					{
						ragdollcreated = false;
						die[0].Play();
						pulledObject.GetComponent<Collider>().enabled = false;
						pulledObject.SetActive(false);
						PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 15);
						hitObject = Instantiate(ragdoll[3].gameObject, new Vector3(pulledObject.transform.position.x, pulledObject.transform.position.y + 1, pulledObject.transform.position.z), pulledObject.transform.rotation);
						Call_Fun();
						Destroy(pulledObject);
						hitObject.transform.position = Vector3.Lerp(hitObject.transform.position, hitObject.transform.position + neck.transform.up, 0.11f);
						hitObject.transform.position = Vector3.Lerp(hitObject.transform.position, hitObject.transform.position + neck.transform.forward, 0.251f);
						hitObject.transform.Rotate(hitObject.transform.rotation.x + 10, hitObject.transform.rotation.y + 10, hitObject.transform.rotation.z + 10);
					}
				}
			}
			else if (pulledObject.tag == "5")
			{
				if (pulledObject != null)
				{
					pulledObject.transform.rotation = Quaternion.Slerp(pulledObject.transform.rotation, Quaternion.LookRotation(transform.position - pulledObject.transform.position), 0.1f * Time.deltaTime);

					if (ragdollcreated)
					{
						ragdollcreated = false;
						die[0].Play();
						pulledObject.GetComponent<Collider>().enabled = false;
						pulledObject.SetActive(false);
						PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 15);
						hitObject = Instantiate(ragdoll[4].gameObject, new Vector3(pulledObject.transform.position.x, pulledObject.transform.position.y + 1, pulledObject.transform.position.z), pulledObject.transform.rotation);
						Call_Fun();
						Destroy(pulledObject);
						hitObject.transform.position = Vector3.Lerp(hitObject.transform.position, hitObject.transform.position + neck.transform.up, 0.11f);
						hitObject.transform.position = Vector3.Lerp(hitObject.transform.position, hitObject.transform.position + neck.transform.forward, 0.251f);
						hitObject.transform.Rotate(hitObject.transform.rotation.x + 10, hitObject.transform.rotation.y + 10, hitObject.transform.rotation.z + 10);
					}
				}
			}
			else if (pulledObject.tag == "girl")
			{
				if (pulledObject != null)
				{
					pulledObject.transform.rotation = Quaternion.Slerp(pulledObject.transform.rotation, Quaternion.LookRotation(transform.position - pulledObject.transform.position), 0.1f * Time.deltaTime);

					if (ragdollcreated)
					{
						ragdollcreated = false;
						// The "girl" tag plays die[1] and spawns ragdoll[6], matching the approach
						// phase.
						die[1].Play();
						pulledObject.GetComponent<Collider>().enabled = false;
						pulledObject.SetActive(false);
						PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 15);
						hitObject = Instantiate(ragdoll[6].gameObject, new Vector3(pulledObject.transform.position.x, pulledObject.transform.position.y + 1, pulledObject.transform.position.z), pulledObject.transform.rotation);
						Call_Fun();
						Destroy(pulledObject);
						hitObject.transform.position = Vector3.Lerp(hitObject.transform.position, hitObject.transform.position + neck.transform.up, 0.11f);
						hitObject.transform.position = Vector3.Lerp(hitObject.transform.position, hitObject.transform.position + neck.transform.forward, 0.251f);
						hitObject.transform.Rotate(hitObject.transform.rotation.x + 10, hitObject.transform.rotation.y + 10, hitObject.transform.rotation.z + 10);
					}
				}
			}
			else if (pulledObject.tag == "Human")
			{
				if (pulledObject != null)
				{
					pulledObject.transform.rotation = Quaternion.Slerp(pulledObject.transform.rotation, Quaternion.LookRotation(transform.position - pulledObject.transform.position), 0.1f * Time.deltaTime);

					if (ragdollcreated)
					{
						ragdollcreated = false;
						die[0].Play();
						pulledObject.GetComponent<Collider>().enabled = false;
						pulledObject.SetActive(false);
						// Human ragdolls are not flung along neck; one bone gets a push of 1000
						// along its own forward direction instead.
						hitObject = Instantiate(ragdoll[5].gameObject, new Vector3(pulledObject.transform.position.x, pulledObject.transform.position.y + 1, pulledObject.transform.position.z), pulledObject.transform.rotation);

						// The child bone that receives the kick force. The rgdobject field keeps
						// whatever the rope pull last stored.
						GameObject kickedBone = hitObject.transform.GetChild(2).GetChild(0).gameObject;
						Call_Fun();
						PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 15);
						Destroy(pulledObject);
						// AddForce without a mode uses ForceMode.Force, so the push is scaled by
						// the physics timestep and the bone's mass.
						kickedBone.GetComponent<Rigidbody>().AddForce(kickedBone.transform.forward * 1000);

					}
				}
			}
			else if (pulledObject.tag == "police")
			{
				if (pulledObject != null)
				{
					// Police use their own guard, reset by stopPoliceObjecthit, skip the turn
					// toward this object, and give 20 coins.
					if (policeragdollcreated)
					{
						policeragdollcreated = false;
						die[0].Play();
						pulledObject.GetComponent<Collider>().enabled = false;
						pulledObject.SetActive(false);
						PlayerPrefs.SetInt("GameCoins", PlayerPrefs.GetInt("GameCoins") + 20);
						hitObject = Instantiate(policeragdoll.gameObject, new Vector3(pulledObject.transform.position.x, pulledObject.transform.position.y + 1, pulledObject.transform.position.z), pulledObject.transform.rotation);
						hitObject.transform.position = Vector3.Lerp(hitObject.transform.position, hitObject.transform.position + neck.transform.up, 0.11f);
						hitObject.transform.position = Vector3.Lerp(hitObject.transform.position, hitObject.transform.position + neck.transform.forward, 0.251f);
						hitObject.transform.Rotate(hitObject.transform.rotation.x + 10, hitObject.transform.rotation.y + 10, hitObject.transform.rotation.z + 10);
						Destroy(pulledObject);
						Call_Fun();
					}
				}
			}
			// Both calls are queued again every frame while objecthit holds. Each clears objecthit
			// two seconds later and queues destoryobject one second after that, so pulledObject is
			// cleared about three seconds after the first queue.
			Invoke("stopObjecthit", 2f);
			Invoke("stopPoliceObjecthit", 2f);
		}
	}

	void FixedUpdate()
	{
		// This look ray, 5 units long from 1 unit above the goat, keeps its hit in a local and
		// leaves the superrays field alone. It only picks pulledObject, and only for hits within
		// 1.7 units.
		if (Physics.Raycast(new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), pbb.cam.forward, out RaycastHit lookHit, 5f))
		{
			// Only hits within 1.7 units count. Other tags, farther hits and misses leave the
			// previous pulledObject in place.
			if (lookHit.distance <= 1.7f)
			{
				// The tag is read from the hit transform, which is the rigidbody's object when the
				// collider belongs to one, while pulledObject stores the collider's own object.
				if (lookHit.transform.tag == "1")
				{
					pulledObject = lookHit.collider.gameObject;

				}
				else if (lookHit.transform.tag == "2")
				{
					pulledObject = lookHit.collider.gameObject;

				}
				else if (lookHit.transform.tag == "3")
				{
					pulledObject = lookHit.collider.gameObject;
				}
				else if (lookHit.transform.tag == "4")
				{
					pulledObject = lookHit.collider.gameObject;

				}
				else if (lookHit.transform.tag == "5")
				{
					pulledObject = lookHit.collider.gameObject;

				}
				else if (lookHit.transform.tag == "girl")
				{
					pulledObject = lookHit.collider.gameObject;

				}
				else if (lookHit.transform.tag == "police")
				{
					pulledObject = lookHit.collider.gameObject;
				}
				else if (lookHit.transform.tag == "Vehicle")
				{
					pulledObject = lookHit.collider.gameObject;
				}
				else if (lookHit.transform.tag == "StationaryVehicle")
				{
					pulledObject = lookHit.collider.gameObject;
				}
				else if (lookHit.transform.tag == "MovingVehicle")
				{
					pulledObject = lookHit.collider.gameObject;
				}
				else if (lookHit.transform.tag == "policeai")
				{
					pulledObject = lookHit.collider.gameObject;
				}
				else if (lookHit.transform.tag == "yellow")
				{
					pulledObject = lookHit.collider.gameObject;
				}
				else if (lookHit.transform.tag == "black")
				{
					pulledObject = lookHit.collider.gameObject;
				}
				else if (lookHit.transform.tag == "red")
				{
					pulledObject = lookHit.collider.gameObject;
				}
				else if (lookHit.transform.tag == "StationaryBike")
				{
					pulledObject = lookHit.collider.gameObject;
				}
				else if (lookHit.transform.tag == "Human")
				{
					pulledObject = lookHit.collider.gameObject;
				}
			}
		}
	}
	/// <summary>
	/// Runs 0.15 seconds after an Alpha2 hit and starts the justgo push; for bikes it also sets
	/// pull and, when a driver is present, stops driving, clears the driver and spawns the tag's
	/// ragdoll.
	/// </summary>
	public void supers()
	{




		justgo = true;
		objecthit = true;
		// superrays may have been overwritten or lost its target by the time this delayed call
		// runs, and this check skips the bike handling when its transform is gone.
		if (superrays.transform != null)
		{

			// Yellow bikes are handled without checking for BikeControl, while red and black only
			// act when BikeControl is present.
			if (superrays.transform.tag == "yellow")
			{
				superrays.transform.GetComponent<AIVehicle>().pull = true;
				if (superrays.transform.GetComponent<BikeComponents>().driver != null)
				{
					superrays.transform.gameObject.GetComponent<BikeComponents>().driving = false;
					superrays.transform.gameObject.GetComponent<BikeComponents>().driver.transform.gameObject.SetActive(false);
					superrays.transform.GetComponent<BikeComponents>().driver = null;

					ragdollobject = Instantiate(ragdoll[2].gameObject, new Vector3(superrays.collider.gameObject.transform.position.x, superrays.collider.gameObject.transform.position.y + 1, superrays.collider.gameObject.transform.position.z), superrays.collider.gameObject.transform.rotation);
				}
			}

			// Red clears the driver reference and driving but leaves the driver object active.
			if (superrays.transform.tag == "red")
			{
				if (superrays.transform.GetComponent<BikeControl>() != null)
				{
					superrays.transform.GetComponent<AIVehicle>().pull = true;
					if (superrays.transform.GetComponent<BikeComponents>().driver != null)
					{
						superrays.transform.GetComponent<BikeComponents>().driver = null;
						superrays.transform.gameObject.GetComponent<BikeComponents>().driving = false;
						ragdollobject = Instantiate(ragdoll[3].gameObject, new Vector3(superrays.collider.gameObject.transform.position.x, superrays.collider.gameObject.transform.position.y + 1, superrays.collider.gameObject.transform.position.z), superrays.collider.gameObject.transform.rotation);
					}
				}
			}
			// Black also leaves the driver object active after clearing the reference.
			if (superrays.transform.tag == "black")
			{
				if (superrays.transform.GetComponent<BikeControl>() != null)
				{
					superrays.transform.GetComponent<AIVehicle>().pull = true;
					if (superrays.transform.GetComponent<BikeComponents>().driver != null)
					{
						superrays.transform.GetComponent<BikeComponents>().driving = false;
						superrays.transform.GetComponent<BikeComponents>().driver = null;
						superrays.transform.gameObject.GetComponent<BikeComponents>().driving = false;
						ragdollobject = Instantiate(ragdoll[4].gameObject, new Vector3(superrays.collider.gameObject.transform.position.x, superrays.collider.gameObject.transform.position.y + 1, superrays.collider.gameObject.transform.position.z), superrays.collider.gameObject.transform.rotation);
					}
				}
			}
		}
	}
	/// <summary>
	/// Ends the justgo push and drops the reference to the ragdoll so the push cannot reach it
	/// again.
	/// </summary>
	public void jussgo()
	{
		justgo = false;
		hitObject = null;
	}
	/// <summary>
	/// Casts rayscount rays from pbb.cam along its forward plus random spread; each ray overwrites
	/// centerHit, tgpos and targetDistance, so the last ray that hits decides the target.
	/// </summary>
	public void RayShoot()
	{

		// Resetting near here re-arms rotationApplyNearState for this throw.
		lookonce = true;
		near = false;
		for (int i = 0; i < rayscount; i++)
		{
			// Ray 0 and ray 1 get spread up to currentRecoilrope, ray 2 up to twice that and ray 3
			// up to three times, because the offset is multiplied by the index from 1 on.
			_recoil = UnityEngine.Random.insideUnitSphere * currentRecoilrope;
			if (i > 0)
			{
				_recoil *= i;
			}
			// No length limit, so anything in view can be hit; the tag checks below decide whether
			// to latch.
			if (Physics.Raycast(pbb.cam.position, pbb.cam.forward + _recoil, out centerHit))
			{
				// A linecast from gb to one unit past the hit point; if it finds nothing the
				// method returns, skipping the remaining rays and leaving pullnear as it was.
				Physics.Linecast(gb.transform.position, centerHit.point + pbb.cam.forward, out hit);
				tgpos = centerHit.point;
				if (hit.transform == null)
				{
					return;
				}
				// Measured from this object to the camera ray's hit point.
				targetDistance = Vector3.Distance(transform.position, centerHit.point);
				// Characters and the two stationary vehicle tags latch within 30 units, moving
				// vehicles and bikes within 50. A target 35 units away leaves a Human unlatched
				// with pullnear false, while a MovingVehicle latches. Untagged hits leave pullnear
				// unchanged.
				if (centerHit.transform.tag == "Human")
				{
					// Human, "1", "3", "4" and police disable their NavMeshAgent and
					// ThirdPersonCharacter so their own movement stops, and each needs both
					// components.
					if (targetDistance < 30f)
					{
						centerHit.transform.GetComponent<NavMeshAgent>().enabled = false;
						centerHit.transform.GetComponent<ThirdPersonCharacter>().enabled = false;
						gb.GetComponent<LineRenderer>().enabled = true;
						gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
						gb.GetComponent<LineRenderer>().SetPosition(1, tgpos);
						pullnear = true;
					}
					else
					{
						pullnear = false;
					}
				}
				else if (centerHit.transform.tag == "1")
				{
					if (targetDistance < 30f)
					{
						centerHit.transform.GetComponent<NavMeshAgent>().enabled = false;
						centerHit.transform.GetComponent<ThirdPersonCharacter>().enabled = false;
						gb.GetComponent<LineRenderer>().enabled = true;
						gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
						gb.GetComponent<LineRenderer>().SetPosition(1, tgpos);
						pullnear = true;
					}
					else
					{
						pullnear = false;
					}
				}
				else if (centerHit.transform.tag == "2")
				{
					// Tags "2", "5" and "girl" latch without touching NavMeshAgent or
					// ThirdPersonCharacter.
					if (targetDistance < 30f)
					{
						gb.GetComponent<LineRenderer>().enabled = true;
						gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
						gb.GetComponent<LineRenderer>().SetPosition(1, tgpos);
						pullnear = true;
					}
					else
					{
						pullnear = false;
					}
				}
				else if (centerHit.transform.tag == "3")
				{
					if (targetDistance < 30f)
					{
						centerHit.transform.GetComponent<NavMeshAgent>().enabled = false;
						centerHit.transform.GetComponent<ThirdPersonCharacter>().enabled = false;
						gb.GetComponent<LineRenderer>().enabled = true;
						gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
						gb.GetComponent<LineRenderer>().SetPosition(1, tgpos);
						pullnear = true;
					}
					else
					{
						pullnear = false;
					}
				}
				else if (centerHit.transform.tag == "4")
				{
					if (targetDistance < 30f)
					{
						centerHit.transform.GetComponent<NavMeshAgent>().enabled = false;
						centerHit.transform.GetComponent<ThirdPersonCharacter>().enabled = false;
						gb.GetComponent<LineRenderer>().enabled = true;
						gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
						gb.GetComponent<LineRenderer>().SetPosition(1, tgpos);
						pullnear = true;
					}
					else
					{
						pullnear = false;
					}
				}
				else if (centerHit.transform.tag == "5")
				{
					if (targetDistance < 30f)
					{
						gb.GetComponent<LineRenderer>().enabled = true;
						gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
						gb.GetComponent<LineRenderer>().SetPosition(1, tgpos);
						pullnear = true;
					}
					else
					{
						pullnear = false;
					}
				}
				else if (centerHit.transform.tag == "girl")
				{
					if (targetDistance < 30f)
					{
						gb.GetComponent<LineRenderer>().enabled = true;
						gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
						gb.GetComponent<LineRenderer>().SetPosition(1, tgpos);
						pullnear = true;
					}
					else
					{
						pullnear = false;
					}
				}
				else if (centerHit.transform.tag == "police")
				{
					if (targetDistance < 30f)
					{
						centerHit.transform.GetComponent<NavMeshAgent>().enabled = false;
						centerHit.transform.GetComponent<ThirdPersonCharacter>().enabled = false;
						gb.GetComponent<LineRenderer>().enabled = true;

						gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
						gb.GetComponent<LineRenderer>().SetPosition(1, tgpos);
						pullnear = true;
					}
					else
					{
						pullnear = false;
					}
				}
				else if (centerHit.transform.tag == "Vehicle")
				{
					if (targetDistance < 30f)
					{

						gb.GetComponent<LineRenderer>().enabled = true;

						gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
						gb.GetComponent<LineRenderer>().SetPosition(1, tgpos);

						pullnear = true;
					}
					else
					{
						pullnear = false;
					}
				}
				else if (centerHit.transform.tag == "StationaryVehicle")
				{
					if (targetDistance < 30f)
					{
						gb.GetComponent<LineRenderer>().enabled = true;
						gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
						gb.GetComponent<LineRenderer>().SetPosition(1, tgpos);
						pullnear = true;
					}
					else
					{
						pullnear = false;
					}
				}
				else if (centerHit.transform.tag == "MovingVehicle")
				{
					// Moving vehicles, police vehicles and bikes use the longer 50-unit reach.
					if (targetDistance < 50f)
					{

						gb.GetComponent<LineRenderer>().enabled = true;

						gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
						gb.GetComponent<LineRenderer>().SetPosition(1, tgpos);

						pullnear = true;
					}
					else
					{
						pullnear = false;
					}
				}
				else if (centerHit.transform.tag == "policeai")
				{
					if (targetDistance < 50f)
					{

						gb.GetComponent<LineRenderer>().enabled = true;

						gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
						gb.GetComponent<LineRenderer>().SetPosition(1, tgpos);

						pullnear = true;
					}
					else
					{
						pullnear = false;
					}
				}
				else if (centerHit.transform.tag == "yellow")
				{
					if (targetDistance < 50f)
					{

						gb.GetComponent<LineRenderer>().enabled = true;

						gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
						gb.GetComponent<LineRenderer>().SetPosition(1, tgpos);

						pullnear = true;
					}
					else
					{
						pullnear = false;
					}
				}
				else if (centerHit.transform.tag == "red")
				{
					if (targetDistance < 50f)
					{

						gb.GetComponent<LineRenderer>().enabled = true;

						gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
						gb.GetComponent<LineRenderer>().SetPosition(1, tgpos);

						pullnear = true;
					}
					else
					{
						pullnear = false;
					}
				}
				else if (centerHit.transform.tag == "black")
				{
					if (targetDistance < 50f)
					{

						gb.GetComponent<LineRenderer>().enabled = true;

						gb.GetComponent<LineRenderer>().SetPosition(0, gb.transform.position);
						gb.GetComponent<LineRenderer>().SetPosition(1, tgpos);

						pullnear = true;
					}
					else
					{
						pullnear = false;
					}
				}
			}
		}
	}
	/// <summary>
	/// Queued 0.2 seconds after each K press that throws.
	/// </summary>
	public void lookfal()
	{
		lookonce = false;
	}
	/// <summary>
	/// Re-arms the character swap guard, clears objecthit and queues destoryobject one second
	/// later.
	/// </summary>
	public void stopObjecthit()
	{
		objecthit = false;
		ragdollcreated = true;
		Invoke("destoryobject", 1f);
	}
	/// <summary>
	/// Same as stopObjecthit, but re-arms the police guard.
	/// </summary>
	public void stopPoliceObjecthit()
	{
		objecthit = false;
		policeragdollcreated = true;
		Invoke("destoryobject", 1f);
	}
	/// <summary>
	/// Ends the goathit state queued from Update.
	/// </summary>
	public void stophit()
	{
		goathit = false;
	}
	/// <summary>
	/// Forgets the close-attack target so the objecthit step has nothing left to act on until a new
	/// one is picked.
	/// </summary>
	public void destoryobject()
	{
		pulledObject = null;
	}
	/// <summary>
	/// Rotate reads the scaled camera right vector as Euler angles, so the turn is split across
	/// axes in proportion to that direction, up to 6 degrees.
	/// </summary>
	public void rotationApply()
	{
		pulledObject.transform.Rotate(pbb.cam.right * 6);
	}
	/// <summary>
	/// Same idea with the camera forward scaled by 20, plus a log line on each call.
	/// </summary>
	public void rotationApplyMoving()
	{
		Debug.Log("move");
		pulledObject.transform.Rotate(pbb.cam.forward * 20);
	}
	/// <summary>
	/// Tilts centerHit once: leanoff sets lean 0.3 seconds later, and no method in this class
	/// clears lean again.
	/// </summary>
	public void rotationApplyNear()
	{
		if (!lean)
		{
			Invoke("leanoff", 0.3f);
			centerHit.transform.Rotate(pbb.cam.right * 5);
		}
	}
	/// <summary>
	/// Tilts centerHit by the camera right scaled by 40 while near is false; nearoff sets near 0.5
	/// seconds later and RayShoot clears it on the next throw.
	/// </summary>
	public void rotationApplyNearState()
	{
		if (!near)
		{
			Invoke("nearoff", 0.5f);
			centerHit.transform.Rotate(pbb.cam.right * 40);
		}
	}
	public void leanoff()
	{
		lean = true;
	}
	public void nearoff()
	{
		near = true;
	}
	/// <summary>
	/// Destroys the current ragdollobject 150 seconds later; the field keeps its reference until
	/// then.
	/// </summary>
	public void destroyHuman()
	{
		Destroy(ragdollobject, 150);
	}
	/// <summary>
	/// Same 150-second delay for the police ragdoll.
	/// </summary>
	public void destroyPolice()
	{
		Destroy(policeragdollobject, 150);
	}

	/// <summary>
	/// Each kill adds 0.05 to the stored crimeRate, which the Update crime check compares with 1.
	/// </summary>
	public void Kills()
	{
		killState = true;
		PlayerPrefs.SetFloat("crimeRate", PlayerPrefs.GetFloat("crimeRate") + 0.05f);
	}
	/// <summary>
	/// Called through Invoke 0.1 seconds after Update clears policeState, and sets it back.
	/// </summary>
	public void Police()
	{
		if (!policeState)
		{
			policeState = true;
		}
	}
	public void PoliceOff()
	{

	}
	/// <summary>
	/// Writes 0 to both crimeRate and GameCoins when the application quits.
	/// </summary>
	void OnApplicationQuit()
	{
		PlayerPrefs.SetFloat("crimeRate", 0);
		PlayerPrefs.SetInt("GameCoins", 0);
	}
	/// <summary>
	/// Does the same reset when this component is destroyed, for example on a scene change.
	/// </summary>
	void OnDestroy()
	{
		PlayerPrefs.SetFloat("crimeRate", 0);
		PlayerPrefs.SetInt("GameCoins", 0);
	}

	/// <summary>
	/// Spawns ads, writes 0 under crimeRate and removes police from the scene by tag.
	/// </summary>
	public void clrpolice()
	{
		Instantiate(ads);
		PlayerPrefs.SetInt("crimeRate", 0);
		GameObject[] policecars;
		// Every object tagged policeai is destroyed.
		policecars = GameObject.FindGameObjectsWithTag("policeai");
		for (int i = 0; i < policecars.Length; i++)
		{

			Destroy(policecars[i]);
		}
		GameObject[] policeFirst;
		// Only "police" objects that carry policeshootscript are destroyed; others with that tag
		// stay.
		policeFirst = GameObject.FindGameObjectsWithTag("police");
		for (int i = 0; i < policeFirst.Length; i++)
		{
			if (policeFirst[i].GetComponent<policeshootscript>() != null)
			{
				Destroy(policeFirst[i]);
			}

		}

		GameObject[] spheres;
		// Objects tagged "2" or "5" are destroyed only when they carry Rotate_Round.
		spheres = GameObject.FindGameObjectsWithTag("2");
		for (int i = 0; i < spheres.Length; i++)
		{
			if (spheres[i].GetComponent<Rotate_Round>() != null)
			{
				Destroy(spheres[i]);
			}
		}
		GameObject[] crooks;
		crooks = GameObject.FindGameObjectsWithTag("5");
		for (int i = 0; i < crooks.Length; i++)
		{
			if (crooks[i].GetComponent<Rotate_Round>() != null)
			{
				Destroy(crooks[i]);
			}
		}
	}
	/// <summary>
	/// Update calls this every frame while ratinglefts is below zero, so it keeps the panel shown
	/// and the controls hidden until oks or cancels refills the countdown.
	/// </summary>
	public void showratings()
	{
		ratingss.SetActive(true);
		for (int i = 0; i < controls.Length; i++)
		{
			controls[i].SetActive(false);
		}
	}
	/// <summary>
	/// Refills the countdown, hides the panel and shows the controls again.
	/// </summary>
	public void oks()
	{
		ratinglefts = 300;
		ratingss.SetActive(false);
		for (int i = 0; i < controls.Length; i++)
		{
			controls[i].SetActive(true);
		}
		// Writing 4 puts tickss past the limit of 3 that Update checks, so the countdown never
		// runs again.
		PlayerPrefs.SetInt("tickss", 4);
		// Opens an external store page through Application.OpenURL.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.goatsim&hl=en");
	}
	/// <summary>
	/// Refills the countdown to 300 and sets dis, so the next ad timeout can show the loading panel
	/// while the rating panel is still active.
	/// </summary>
	public void cancels()
	{
		ratinglefts = 300;
		dis = true;

		// Each cancel adds 1 to tickss; after three cancels Update stops counting down.
		PlayerPrefs.SetInt("tickss", PlayerPrefs.GetInt("tickss") + 1);
		ratingss.SetActive(false);
		for (int i = 0; i < controls.Length; i++)
		{
			controls[i].SetActive(true);
		}
	}
	public static bool blast;
	public bool destroyed;
	/// <summary>
	/// Set in Start to the most recently started instance, so other code can reach this component
	/// without a scene lookup.
	/// </summary>
	public static ropethrowscript ropethrow;
}
