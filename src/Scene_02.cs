/*
 * Runs a scripted assembly sequence. Parts arrive on lifters and are placed one by one, then the
 * player picks one of five tyres, places its two pieces, and the next scene loads. Control passes
 * from step to step through iTween oncomplete callbacks, each naming the next method of this
 * component. These chains are interleaved with public ...Action methods and msgTyreN methods that
 * nothing in this class calls, so they must be invoked by name from elsewhere. Every object is
 * looked up with GameObject.Find at each use, so a renamed scene object makes the step that finds
 * it throw. Hint sprites are shown and hidden through their alpha, and Drag components are added
 * only when their part becomes the current step.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Holds no fields. All step state lives in the scene itself: sprite alpha, which objects carry
/// Drag, the buttons' enabled flags and each object's parent.
/// </summary>
public class Scene_02 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Tyre buttons start disabled, so no tyre can be chosen until showTyres has brought the
		// row to rest and enabled them.
		GameObject.Find ("tyre1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("tyre2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("tyre3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("tyre4").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("tyre5").GetComponent<tk2dButton> ().enabled = false;

		// Alpha 0 hides each hint sprite but leaves its object active. GameObject.Find only
		// returns active objects, so later steps can still locate the hand sprites to show them
		// again.
		GameObject.Find ("hand2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("hand1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("hand3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("hand4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("hand5").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("hand6").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("hand7").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("hand8").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("hand9").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);

		// hook2 starts hidden; removeHook swaps it in for hook1 once hook1 has risen.
		GameObject.Find ("hook2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);

		// Starts the chain: hook1 rises to y 1.9 over 4 s, then iTween sends removeHook to this
		// object. Every later lifter step is triggered the same way through oncomplete and
		// oncompletetarget.
		iTween.MoveTo (GameObject.Find ("hook1"), iTween.Hash ("y", 1.9f, "time", 4.0f, "easetype", iTween.EaseType.easeInOutExpo, "oncomplete", "removeHook", "oncompletetarget", this.gameObject));
	}

	/// <summary>
	/// Hides hook1 and shows hook2 in its place, then lifts hook2 to y 5.08 over 3 s before the
	/// first lifter is brought in.
	/// </summary>
	void removeHook () {
		GameObject.Find ("hook1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("hook2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);

		iTween.MoveTo (GameObject.Find ("hook2"), iTween.Hash ("y", 5.08f, "time", 3.0f, "easetype", iTween.EaseType.easeInOutExpo, "oncomplete", "showLifterDoor", "oncompletetarget", this.gameObject));
	}

	/// <summary>
	/// Slides lifterDoor in to x -2.86. All five lifters stop at this same x and later leave to x
	/// -7.2.
	/// </summary>
	void showLifterDoor () {
		iTween.MoveTo (GameObject.Find ("lifterDoor"), iTween.Hash ("x", -2.86f, "time", 3.0f, "easetype", iTween.EaseType.easeInOutExpo, "oncomplete", "hand2_indication1", "oncompletetarget", this.gameObject));
	}

	/// <summary>
	/// The hand2_indication methods differ only in which part receives a Drag component; each shows
	/// hand2 as the hint. Within this class a part gets Drag only once its lifter has finished
	/// arriving.
	/// </summary>
	void hand2_indication1 () {
		GameObject.Find ("hand2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("door").AddComponent<Drag> ();
	}

	void hand2_indication2 () {
		GameObject.Find ("hand2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("sidePart").AddComponent<Drag> ();
	}

	void hand2_indication3 () {
		GameObject.Find ("hand2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("seat").AddComponent<Drag> ();
	}

	void hand2_indication4 () {
		GameObject.Find ("hand2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("backLight").AddComponent<Drag> ();
	}

	void hand2_indication5 () {
		GameObject.Find ("hand2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("frontLight").AddComponent<Drag> ();
	}

	void hand2_indication6 () {
		GameObject.Find ("hand2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("mirror").AddComponent<Drag> ();
	}

	/// <summary>
	/// Public and not called from this class. Hides hand1 and eases the door to a fixed local
	/// position in 0.5 s. Because islocal is true, the coordinates are relative to the door's
	/// parent at that moment.
	/// </summary>
	public void doorAction () {
		GameObject.Find ("hand1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		iTween.MoveTo (GameObject.Find ("door"), iTween.Hash ("x", 2.855917f, "y", -1.977898f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.easeInOutExpo, "oncomplete", "removeLifterDoor", "oncompletetarget", this.gameObject));
	}

	/// <summary>
	/// Each remove step follows one pattern: play celebrations, reparent the placed part under
	/// Scene_02, then send its lifter off to x -7.2. The next lifter arrives only after that exit
	/// tween ends.
	/// </summary>
	void removeLifterDoor () {
		celebrations ();
		// Reparenting happens before the lifter moves. Later moves of the door's former parent
		// therefore no longer carry it, and the world position it reached is kept.
		GameObject.Find ("door").transform.parent = GameObject.Find ("Scene_02").transform;

		// With a delay of 2.5 s plus a time of 2 s, showLifterSidePart starts about 4.5 s after
		// this method runs.
		iTween.MoveTo (GameObject.Find ("lifterDoor"), iTween.Hash ("x", -7.2f, "time", 2.0f, "delay", 2.5f, "easetype", iTween.EaseType.easeInOutExpo, "oncomplete", "showLifterSidePart", "oncompletetarget", this.gameObject));
	}

	void showLifterSidePart () {
		iTween.MoveTo (GameObject.Find ("lifterSidePart"), iTween.Hash ("x", -2.86f, "time", 3.0f, "easetype", iTween.EaseType.easeInOutExpo, "oncomplete", "hand2_indication2", "oncompletetarget", this.gameObject));
	}

	/// <summary>
	/// Same pattern as doorAction, applied to sidePart and hiding hand3; the target is again a
	/// local position relative to sidePart's current parent.
	/// </summary>
	public void sidePartAction () {
		GameObject.Find ("hand3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		iTween.MoveTo (GameObject.Find ("sidePart"), iTween.Hash ("x", 2.85964f, "y", -1.990106f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.easeInOutExpo, "oncomplete", "removeLifterSidePart", "oncompletetarget", this.gameObject));
	}

	void removeLifterSidePart () {
		celebrations ();
		GameObject.Find ("sidePart").transform.parent = GameObject.Find ("Scene_02").transform;

		iTween.MoveTo (GameObject.Find ("lifterSidePart"), iTween.Hash ("x", -7.2f, "time", 2.0f, "delay", 2.5f, "easetype", iTween.EaseType.easeInOutExpo, "oncomplete", "showLifterSeat", "oncompletetarget", this.gameObject));
	}

	void showLifterSeat () {
		iTween.MoveTo (GameObject.Find ("lifterSeat"), iTween.Hash ("x", -2.86f, "time", 3.0f, "easetype", iTween.EaseType.easeInOutExpo, "oncomplete", "hand2_indication3", "oncompletetarget", this.gameObject));
	}

	/// <summary>
	/// seatAction, backLightAction and frontLightAction repeat doorAction for their own part,
	/// hiding hand4, hand5 and hand6 respectively. Each one chains to the matching remove step.
	/// </summary>
	public void seatAction () {
		GameObject.Find ("hand4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		iTween.MoveTo (GameObject.Find ("seat"), iTween.Hash ("x", 2.866256f, "y", -1.977285f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.easeInOutExpo, "oncomplete", "removeLifterSeat", "oncompletetarget", this.gameObject));
	}

	void removeLifterSeat () {
		celebrations ();
		GameObject.Find ("seat").transform.parent = GameObject.Find ("Scene_02").transform;

		iTween.MoveTo (GameObject.Find ("lifterSeat"), iTween.Hash ("x", -7.2f, "time", 2.0f, "delay", 2.5f, "easetype", iTween.EaseType.easeInOutExpo, "oncomplete", "showLifterBackLight", "oncompletetarget", this.gameObject));
	}

	void showLifterBackLight () {
		iTween.MoveTo (GameObject.Find ("lifterBackLight"), iTween.Hash ("x", -2.86f, "time", 3.0f, "easetype", iTween.EaseType.easeInOutExpo, "oncomplete", "hand2_indication4", "oncompletetarget", this.gameObject));
	}

	public void backLightAction () {
		GameObject.Find ("hand5").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		iTween.MoveTo (GameObject.Find ("backLight"), iTween.Hash ("x", 2.858161f, "y", -1.967744f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.easeInOutExpo, "oncomplete", "removeLifterBackLight", "oncompletetarget", this.gameObject));
	}

	void removeLifterBackLight () {
		celebrations ();
		GameObject.Find ("backLight").transform.parent = GameObject.Find ("Scene_02").transform;

		iTween.MoveTo (GameObject.Find ("lifterBackLight"), iTween.Hash ("x", -7.2f, "time", 2.0f, "delay", 2.5f, "easetype", iTween.EaseType.easeInOutExpo, "oncomplete", "showLifterFrontLight", "oncompletetarget", this.gameObject));
	}

	void showLifterFrontLight () {
		iTween.MoveTo (GameObject.Find ("lifterFrontLight"), iTween.Hash ("x", -2.86f, "time", 3.0f, "easetype", iTween.EaseType.easeInOutExpo, "oncomplete", "hand2_indication5", "oncompletetarget", this.gameObject));
	}

	public void frontLightAction () {
		GameObject.Find ("hand6").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		iTween.MoveTo (GameObject.Find ("frontLight"), iTween.Hash ("x", 2.831277f, "y", -1.967628f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.easeInOutExpo, "oncomplete", "removeLifterFrontLight", "oncompletetarget", this.gameObject));
	}

	void removeLifterFrontLight () {
		celebrations ();
		GameObject.Find ("frontLight").transform.parent = GameObject.Find ("Scene_02").transform;

		// The last lifter hands over to showTyres instead of bringing in another lifter.
		iTween.MoveTo (GameObject.Find ("lifterFrontLight"), iTween.Hash ("x", -7.2f, "time", 2.0f, "delay", 2.5f, "easetype", iTween.EaseType.easeInOutExpo, "oncomplete", "showTyres", "oncompletetarget", this.gameObject));
	}

	/// <summary>
	/// Moves the tyres row to x 0 over 2 s, then waits the same 2 s, so the pause and button steps
	/// run once the row has arrived.
	/// </summary>
	IEnumerator showTyres () {
		iTween.MoveTo (GameObject.Find ("tyres"), iTween.Hash ("x", 0f, "time", 2.0f, "easetype", iTween.EaseType.easeInOutExpo));

		yield return new WaitForSeconds (2.0f);
		// iTween.Pause halts whatever tweens are running on each tyre object; none are started in
		// this class before this point. msgTyre1 later resumes them on the four tyres it does not
		// remove.
		iTween.Pause (GameObject.Find ("tyre1"));
		iTween.Pause (GameObject.Find ("tyre2"));
		iTween.Pause (GameObject.Find ("tyre3"));
		iTween.Pause (GameObject.Find ("tyre4"));
		iTween.Pause (GameObject.Find ("tyre5"));

		// Enabling the buttons only now keeps any tyre from being picked while the row is still
		// moving.
		GameObject.Find ("tyre1").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("tyre2").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("tyre3").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("tyre4").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("tyre5").GetComponent<tk2dButton> ().enabled = true;
	}

	/// <summary>
	/// Runs when tyre1 is picked. Like msgTyre2 to msgTyre5, it is not called from this class. It
	/// shows hand8, destroys the chosen tyre and disables all five buttons, so no second tyre can
	/// be chosen.
	/// </summary>
	void msgTyre1 () {
		GameObject.Find ("hand8").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		// Destroy takes effect at the end of the frame, so the Find calls on tyre1 below still
		// locate it during this call.
		Destroy (GameObject.Find ("tyre1"));
		GameObject.Find ("tyre1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("tyre2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("tyre3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("tyre4").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("tyre5").GetComponent<tk2dButton> ().enabled = false;

		// Reparenting tyre1, tyre1_1 and tyre1_2 under Scene_02 detaches them from their previous
		// parent, so the row's move to x 9.46 below no longer carries them.
		GameObject.Find ("tyre1").transform.parent = GameObject.Find ("Scene_02").transform;
		GameObject.Find ("tyre1_1").transform.parent = GameObject.Find ("Scene_02").transform;
		GameObject.Find ("tyre1_2").transform.parent = GameObject.Find ("Scene_02").transform;

		// Only the four unpicked tyres resume their paused tweens.
		iTween.Resume (GameObject.Find ("tyre2"));
		iTween.Resume (GameObject.Find ("tyre3"));
		iTween.Resume (GameObject.Find ("tyre4"));
		iTween.Resume (GameObject.Find ("tyre5"));

		iTween.MoveTo (GameObject.Find ("tyres"), iTween.Hash ("x", 9.46f, "time", 2.0f, "easetype", iTween.EaseType.easeInOutExpo));

		// tyre1_1 gets Drag first; tyre1_2 receives one only later, in the tyre1_1 coroutine.
		GameObject.Find ("tyre1_1").AddComponent<Drag> ();
	}

	/// <summary>
	/// Moves tyre1_1 to the world position (-1.87, -0.29) in 0.1 s. The coroutine waits that same
	/// 0.1 s before celebrating.
	/// </summary>
	public void tyre1_action () {
		GameObject.Find ("hand8").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		iTween.MoveTo (GameObject.Find ("tyre1_1"), iTween.Hash ("x", -1.87f, "y", -0.29f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutExpo));
		// StartCoroutine with a string looks up a method of this component by name, so this starts
		// the coroutine method tyre1_1, not anything on the object of the same name.
		StartCoroutine ("tyre1_1");
	}

	/// <summary>
	/// After the 0.1 s move and 2.5 s of celebration, tyre1_2 gets Drag and hand9 appears. tyre1_2
	/// therefore becomes draggable about 2.6 s after tyre1_action.
	/// </summary>
	IEnumerator tyre1_1 () {
		yield return new WaitForSeconds (0.1f);
		celebrations ();

		yield return new WaitForSeconds (2.5f);
		GameObject.Find ("tyre1_2").AddComponent<Drag> ();

		GameObject.Find ("hand9").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}

	/// <summary>
	/// Second placement for tyre1: tyre1_2 goes to (1.59, -0.31), hand9 is hidden, and the tyre1_2
	/// coroutine ends the scene.
	/// </summary>
	public void tyre1_action2 () {		
		iTween.MoveTo (GameObject.Find ("tyre1_2"), iTween.Hash ("x", 1.59f, "y", -0.31f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutExpo));
		GameObject.Find ("hand9").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		StartCoroutine ("tyre1_2");
	}

	/// <summary>
	/// next runs about 2.6 s after tyre1_action2: 0.1 s for the move plus 2.5 s after celebrations.
	/// </summary>
	IEnumerator tyre1_2 () {
		yield return new WaitForSeconds (0.1f);
		celebrations ();

		yield return new WaitForSeconds (2.5f);
		next ();
	}

	/// <summary>
	/// Picking tyre2 follows msgTyre1 but resumes no paused tweens. Instead, tyre1, tyre3, tyre4
	/// and tyre5 get new RotateTo tweens.
	/// </summary>
	void msgTyre2 () {
		GameObject.Find ("hand8").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		Destroy (GameObject.Find ("tyre2"));
		GameObject.Find ("tyre1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("tyre2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("tyre3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("tyre4").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("tyre5").GetComponent<tk2dButton> ().enabled = false;

		GameObject.Find ("tyre2").transform.parent = GameObject.Find ("Scene_02").transform;
		GameObject.Find ("tyre2_1").transform.parent = GameObject.Find ("Scene_02").transform;
		GameObject.Find ("tyre2_2").transform.parent = GameObject.Find ("Scene_02").transform;

		// Detaching tyre1 lets it move on its own to x -5.59 in 1 s, while the row still holding
		// tyre3 to tyre5 goes to x 9.46.
		GameObject.Find ("tyre1").transform.parent = GameObject.Find ("Scene_02").transform;

		// RotateTo with speed instead of time makes iTween derive the duration from the angle to
		// cover; from z 0 that is about 1500 / 110 ≈ 13.6 s. The signs 1500 and -1500 spin tyre1
		// one way and the other tyres the opposite way.
		iTween.RotateTo (GameObject.Find ("tyre1"), iTween.Hash ("z", 1500f, "speed", 110f, "easetype", iTween.EaseType.easeInOutExpo));
		iTween.RotateTo (GameObject.Find ("tyre5"), iTween.Hash ("z", -1500f, "speed", 110f, "easetype", iTween.EaseType.easeInOutExpo));
		iTween.RotateTo (GameObject.Find ("tyre3"), iTween.Hash ("z", -1500f, "speed", 110f, "easetype", iTween.EaseType.easeInOutExpo));
		iTween.RotateTo (GameObject.Find ("tyre4"), iTween.Hash ("z", -1500f, "speed", 110f, "easetype", iTween.EaseType.easeInOutExpo));

		iTween.MoveTo (GameObject.Find ("tyres"), iTween.Hash ("x", 9.46f, "time", 2.0f, "easetype", iTween.EaseType.easeInOutExpo));

		iTween.MoveTo (GameObject.Find ("tyre1"), iTween.Hash ("x", -5.59f, "time", 1.0f, "easetype", iTween.EaseType.easeInOutExpo));

		GameObject.Find ("tyre2_1").AddComponent<Drag> ();
	}

	public void tyre2_action () {
		GameObject.Find ("hand8").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		iTween.MoveTo (GameObject.Find ("tyre2_1"), iTween.Hash ("x", -1.87f, "y", -0.29f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutExpo));
		StartCoroutine ("tyre2_1");
	}

	IEnumerator tyre2_1 () {
		yield return new WaitForSeconds (0.1f);
		celebrations ();

		yield return new WaitForSeconds (2.5f);
		GameObject.Find ("tyre2_2").AddComponent<Drag> ();
		GameObject.Find ("hand9").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}

	public void tyre2_action2 () {		
		iTween.MoveTo (GameObject.Find ("tyre2_2"), iTween.Hash ("x", 1.59f, "y", -0.31f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutExpo));
		GameObject.Find ("hand9").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		StartCoroutine ("tyre2_2");
	}

	IEnumerator tyre2_2 () {
		yield return new WaitForSeconds (0.1f);
		celebrations ();

		yield return new WaitForSeconds (2.5f);
		next ();
	}

	/// <summary>
	/// Picking tyre3 detaches both tyre1 and tyre2 and sends them to x -7.59 and -5.59. tyre4 and
	/// tyre5 stay in the row, which moves to x 9.46 in 1 s here rather than 2 s.
	/// </summary>
	void msgTyre3 () {
		GameObject.Find ("hand8").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		Destroy (GameObject.Find ("tyre3"));
		GameObject.Find ("tyre1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("tyre2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("tyre3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("tyre4").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("tyre5").GetComponent<tk2dButton> ().enabled = false;

		GameObject.Find ("tyre1").transform.parent = GameObject.Find ("Scene_02").transform;
		GameObject.Find ("tyre2").transform.parent = GameObject.Find ("Scene_02").transform;
		GameObject.Find ("tyre3").transform.parent = GameObject.Find ("Scene_02").transform;
		GameObject.Find ("tyre3_1").transform.parent = GameObject.Find ("Scene_02").transform;
		GameObject.Find ("tyre3_2").transform.parent = GameObject.Find ("Scene_02").transform;

		iTween.RotateTo (GameObject.Find ("tyre1"), iTween.Hash ("z", 1500f, "speed", 110f, "easetype", iTween.EaseType.easeInOutExpo));
		iTween.RotateTo (GameObject.Find ("tyre2"), iTween.Hash ("z", 1500f, "speed", 110f, "easetype", iTween.EaseType.easeInOutExpo));		
		iTween.RotateTo (GameObject.Find ("tyre4"), iTween.Hash ("z", -1500f, "speed", 110f, "easetype", iTween.EaseType.easeInOutExpo));
		iTween.RotateTo (GameObject.Find ("tyre5"), iTween.Hash ("z", -1500f, "speed", 110f, "easetype", iTween.EaseType.easeInOutExpo));

		iTween.MoveTo (GameObject.Find ("tyres"), iTween.Hash ("x", 9.46f, "time", 1.0f, "easetype", iTween.EaseType.easeInOutExpo));

		iTween.MoveTo (GameObject.Find ("tyre1"), iTween.Hash ("x", -7.59f, "time", 1.0f, "easetype", iTween.EaseType.easeInOutExpo));
		iTween.MoveTo (GameObject.Find ("tyre2"), iTween.Hash ("x", -5.59f, "time", 1.0f, "easetype", iTween.EaseType.easeInOutExpo));

		GameObject.Find ("tyre3_1").AddComponent<Drag> ();
	}

	public void tyre3_action () {
		GameObject.Find ("hand8").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		iTween.MoveTo (GameObject.Find ("tyre3_1"), iTween.Hash ("x", -1.87f, "y", -0.29f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutExpo));
		StartCoroutine ("tyre3_1");
	}

	IEnumerator tyre3_1() {
		yield return new WaitForSeconds (0.1f);
		celebrations ();

		yield return new WaitForSeconds (2.5f);
		GameObject.Find ("tyre3_2").AddComponent<Drag> ();
		GameObject.Find ("hand9").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}

	public void tyre3_action2 () {		
		iTween.MoveTo (GameObject.Find ("tyre3_2"), iTween.Hash ("x", 1.59f, "y", -0.31f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutExpo));
		GameObject.Find ("hand9").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		StartCoroutine ("tyre3_2");
	}

	IEnumerator tyre3_2 () {
		yield return new WaitForSeconds (0.1f);
		celebrations ();

		yield return new WaitForSeconds (2.5f);
		next ();
	}

	/// <summary>
	/// Picking tyre4 mirrors msgTyre2: the row goes to x -9.46, and tyre5 alone is detached and
	/// moved to x 5.59.
	/// </summary>
	void msgTyre4 () {
		GameObject.Find ("hand8").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		Destroy (GameObject.Find ("tyre4"));
		GameObject.Find ("tyre1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("tyre2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("tyre3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("tyre4").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("tyre5").GetComponent<tk2dButton> ().enabled = false;

		GameObject.Find ("tyre4").transform.parent = GameObject.Find ("Scene_02").transform;
		GameObject.Find ("tyre4_1").transform.parent = GameObject.Find ("Scene_02").transform;
		GameObject.Find ("tyre4_2").transform.parent = GameObject.Find ("Scene_02").transform;

		GameObject.Find ("tyre5").transform.parent = GameObject.Find ("Scene_02").transform;

		iTween.RotateTo (GameObject.Find ("tyre1"), iTween.Hash ("z", 1500f, "speed", 110f, "easetype", iTween.EaseType.easeInOutExpo));
		iTween.RotateTo (GameObject.Find ("tyre2"), iTween.Hash ("z", 1500f, "speed", 110f, "easetype", iTween.EaseType.easeInOutExpo));
		iTween.RotateTo (GameObject.Find ("tyre3"), iTween.Hash ("z", 1500f, "speed", 110f, "easetype", iTween.EaseType.easeInOutExpo));
		iTween.RotateTo (GameObject.Find ("tyre5"), iTween.Hash ("z", -1500f, "speed", 110f, "easetype", iTween.EaseType.easeInOutExpo));

		iTween.MoveTo (GameObject.Find ("tyres"), iTween.Hash ("x", -9.46f, "time", 2.0f, "easetype", iTween.EaseType.easeInOutExpo));

		iTween.MoveTo (GameObject.Find ("tyre5"), iTween.Hash ("x", 5.59f, "time", 1.0f, "easetype", iTween.EaseType.easeInOutExpo));

		GameObject.Find ("tyre4_1").AddComponent<Drag> ();
	}

	public void tyre4_action () {
		GameObject.Find ("hand8").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		iTween.MoveTo (GameObject.Find ("tyre4_1"), iTween.Hash ("x", -1.87f, "y", -0.29f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutExpo));
		StartCoroutine ("tyre4_1");
	}

	IEnumerator tyre4_1 () {
		yield return new WaitForSeconds (0.1f);
		celebrations ();

		yield return new WaitForSeconds (2.5f);
		GameObject.Find ("tyre4_2").AddComponent<Drag> ();
		GameObject.Find ("hand9").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}

	public void tyre4_action2 () {	
		GameObject.Find ("hand9").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		iTween.MoveTo (GameObject.Find ("tyre4_2"), iTween.Hash ("x", 1.59f, "y", -0.31f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutExpo));
		StartCoroutine ("tyre4_2");
	}

	IEnumerator tyre4_2 () {
		yield return new WaitForSeconds (0.1f);
		celebrations ();

		yield return new WaitForSeconds (2.5f);
		next ();
	}

	/// <summary>
	/// Picking tyre5 detaches no other tyre; the four remaining tyres all spin towards z 1500 and
	/// leave with the row to x -9.46.
	/// </summary>
	void msgTyre5 () {
		GameObject.Find ("hand8").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		Destroy (GameObject.Find ("tyre5"));

		GameObject.Find ("tyre1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("tyre2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("tyre3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("tyre4").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("tyre5").GetComponent<tk2dButton> ().enabled = false;

		GameObject.Find ("tyre5").transform.parent = GameObject.Find ("Scene_02").transform;
		GameObject.Find ("tyre5_1").transform.parent = GameObject.Find ("Scene_02").transform;
		GameObject.Find ("tyre5_2").transform.parent = GameObject.Find ("Scene_02").transform;

		iTween.RotateTo (GameObject.Find ("tyre1"), iTween.Hash ("z", 1500f, "speed", 110f, "easetype", iTween.EaseType.easeInOutExpo));
		iTween.RotateTo (GameObject.Find ("tyre2"), iTween.Hash ("z", 1500f, "speed", 110f, "easetype", iTween.EaseType.easeInOutExpo));
		iTween.RotateTo (GameObject.Find ("tyre3"), iTween.Hash ("z", 1500f, "speed", 110f, "easetype", iTween.EaseType.easeInOutExpo));
		iTween.RotateTo (GameObject.Find ("tyre4"), iTween.Hash ("z", 1500f, "speed", 110f, "easetype", iTween.EaseType.easeInOutExpo)); 

		iTween.MoveTo (GameObject.Find ("tyres"), iTween.Hash ("x", -9.46f, "time", 2.0f, "easetype", iTween.EaseType.easeInOutExpo));

		GameObject.Find ("tyre5_1").AddComponent<Drag> ();
	}

	public void tyre5_action () {
		GameObject.Find ("hand8").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		iTween.MoveTo (GameObject.Find ("tyre5_1"), iTween.Hash ("x", -1.87f, "y", -0.29f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutExpo));
		StartCoroutine ("tyre5_1");
	}

	/// <summary>
	/// Here hand9 is shown before Drag is added, the reverse of the other tyres; both happen in the
	/// same frame.
	/// </summary>
	IEnumerator tyre5_1 () {
		yield return new WaitForSeconds (0.1f);
		celebrations ();

		yield return new WaitForSeconds (2.5f);
		GameObject.Find ("hand9").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("tyre5_2").AddComponent<Drag> ();
	}

	public void tyre5_action2 () {
		GameObject.Find ("hand9").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		iTween.MoveTo (GameObject.Find ("tyre5_2"), iTween.Hash ("x", 1.59f, "y", -0.31f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutExpo));
		StartCoroutine ("tyre5_2");
	}

	IEnumerator tyre5_2() {
		yield return new WaitForSeconds (0.1f);
		celebrations ();

		yield return new WaitForSeconds (2.5f);
		next ();
	}

	/// <summary>
	/// Shared by every placement step. It plays the ParticleSystem on each of the objects named 1
	/// to 5 and the AudioSource on great.
	/// </summary>
	public void celebrations () {
		GameObject.Find ("1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("4").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("5").GetComponent<ParticleSystem> ().Play ();

		GameObject.Find ("great").GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// All five tyre paths end here. LoadLevel(4) loads the scene at build index 4, so the build's
	/// scene order decides what follows.
	/// </summary>
	void next () {
		Application.LoadLevel (4);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
