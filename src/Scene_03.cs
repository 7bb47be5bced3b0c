/*
 * Runs this scene as a fixed chain of iTween animations and coroutines that waits for the player
 * between steps. Three parts (front screen, fan grill, bumper grill) each arrive on a lifter, get
 * a hint hand and a Drag component, and snap into place in their action methods. Then engine,
 * battery and generator each arrive on a road lifter, wait for the player, and are carried, tilted
 * and dropped by a hook and grip. The bonnet comes last. Each iTween finish names the next method
 * by its oncomplete string, and every fit ends in celebrations; the last one loads the next scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Scene_03 : MonoBehaviour {

	// Use this for initialization
	void Start () {		
		ShowAds.Instance.ShowUnityAd();
		// All eight hint hands start at alpha 0. Each step sets one to alpha 1 to point at the
		// part the player should act on, and a player action sets a hand back to 0.
		GameObject.Find("hand2").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("hand1").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("hand3").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("hand4").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("hand5").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("hand6").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("hand7").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("hand8").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);

		showLifterFrontScreen();
	}

	void showLifterFrontScreen () {

		// GameObject.Find searches by name and returns null for a missing or inactive object, so a
		// renamed object fails at the next member access. iTween sends the oncomplete string as a
		// message to oncompletetarget, so that string must match a method name in this class.
		iTween.MoveTo(GameObject.Find("lifterFrontScreen"), iTween.Hash( "x", -2.86f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "hand2_indication1", "oncompletetarget", gameObject));
		
	}

	void hand2_indication1(){
		GameObject.Find("hand2").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		// Drag is added only after the lifter has stopped at x -2.86, so the cover can't be
		// dragged while it is still sliding in.
		GameObject.Find("frontScreen").AddComponent<Drag>();
	}

	/// <summary>
	/// Called by Drag once the cover is dragged over its place; it snaps the cover to its fitted
	/// local position in 0.1 s.
	/// </summary>
	public void frontScreenAction () {
		GameObject.Find("hand1").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		// islocal makes the x, y target relative to the cover's current parent. The 0.1 s snap
		// ends by calling removeLifterFrontScreen.
		iTween.MoveTo(GameObject.Find("frontScreen"), iTween.Hash( "x", 3.347209f,"y",-1.44093f, "islocal", true, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "removeLifterFrontScreen", "oncompletetarget", gameObject));

	}

	void removeLifterFrontScreen () {
		celebrations();
		// Assigning Transform.parent keeps the world position, so the fitted cover stays where it
		// snapped and is no longer moved by its earlier parent.
		GameObject.Find("frontScreen").transform.parent = GameObject.Find("Scene_03").transform;
		// The 2.5 s delay keeps the empty lifter still while the celebration begins. It then takes
		// 2 s to slide out to x -7.2, and its arrival there starts the fan grill step.
		iTween.MoveTo(GameObject.Find("lifterFrontScreen"), iTween.Hash( "x", -7.2f, "time", 2f, "delay", 2.5f, "easetype", iTween.EaseType.linear, "oncomplete", "showLifterFanGrill", "oncompletetarget", gameObject));
	}

	void showLifterFanGrill () {
		
		// The fan grill repeats the front screen pattern: slide in to x -2.86, show hand2, add
		// Drag, snap on fit, celebrate, and lift away.
		iTween.MoveTo(GameObject.Find("lifterFanGrill"), iTween.Hash( "x", -2.86f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "hand2_indication2", "oncompletetarget", gameObject));
		
	}

	void hand2_indication2(){
		GameObject.Find("hand2").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		GameObject.Find("fanGrill").AddComponent<Drag>();
	}

	public void fanGrillAction () {
		GameObject.Find("hand3").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		iTween.MoveTo(GameObject.Find("fanGrill"), iTween.Hash( "x", 3.347389f,"y",-2.037f, "islocal", true, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "removeLifterFanGrill", "oncompletetarget", gameObject));

	}

	void removeLifterFanGrill () {
		celebrations();
		GameObject.Find("fanGrill").transform.parent = GameObject.Find("Scene_03").transform;
		iTween.MoveTo(GameObject.Find("lifterFanGrill"), iTween.Hash( "x", -7.2f, "time", 2f, "delay", 2.5f, "easetype", iTween.EaseType.linear, "oncomplete", "showLifterBumperGrill", "oncompletetarget", gameObject));
	}

	void showLifterBumperGrill () {
		
		// The bumper grill is the last part in this pattern; its removal leads into the road
		// lifter steps.
		iTween.MoveTo(GameObject.Find("lifterBumperGrill"), iTween.Hash( "x", -2.86f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "hand2_indication3", "oncompletetarget", gameObject));
		
	}

	void hand2_indication3(){
		GameObject.Find("hand2").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		GameObject.Find("bumperGrill").AddComponent<Drag>();
	}

	public void bumperGrillAction () {
		GameObject.Find("hand4").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		iTween.MoveTo(GameObject.Find("bumperGrill"), iTween.Hash( "x", 3.355f,"y",-3.215443f, "islocal", true, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "removeLifterBumperGrill", "oncompletetarget", gameObject));

	}

	void removeLifterBumperGrill () {
		celebrations();
		GameObject.Find("bumperGrill").transform.parent = GameObject.Find("Scene_03").transform;
		iTween.MoveTo(GameObject.Find("lifterBumperGrill"), iTween.Hash( "x", -7.2f, "time", 2f, "delay", 2.5f, "easetype", iTween.EaseType.linear, "oncomplete", "showRoadLifterEngine", "oncompletetarget", gameObject));
	}

	void showRoadLifterEngine () {
		
		// tyre3 turns while roadLifterEngine drives in. The rotation is set by speed toward z
		// -1500, not by time, so it is not tied to the 3 s move; hand8_indication ends it with
		// iTween.Stop.
		iTween.RotateTo(GameObject.Find("tyre3"), iTween.Hash( "z",-1500f, "speed", 40f, "easetype", iTween.EaseType.linear));

		iTween.MoveTo(GameObject.Find("roadLifterEngine"), iTween.Hash( "x", -3.787353f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "hand8_indication", "oncompletetarget", gameObject));
		
	}

	void engineAction () {
		// The engine's tk2dButton is disabled first, so a second press can't start a second lift
		// while this one is running.
		GameObject.Find("engine").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("hand8").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		iTween.MoveTo(GameObject.Find("lifterEngine"), iTween.Hash( "x", -1.95f, "time", 3f, "easetype", iTween.EaseType.linear));
		// The 3 s delay equals the lifter's 3 s move, so hook3 only starts turning to z 0 once
		// lifterEngine has reached x -1.95. The end of that turn starts placeEngine.
		iTween.RotateTo(GameObject.Find("hook3"), iTween.Hash( "z",0f, "time",2f, "delay",3f, "easetype", iTween.EaseType.linear, "oncomplete", "placeEngine", "oncompletetarget", gameObject));


	}

	/// <summary>
	/// Each wait matches the tween just started, so the steps run in order: grab 0.1 s, hook up 2
	/// s, carry 2 s, tilt 1 s, release 0.1 s, drop 0.5 s, then celebrate for 2.5 s.
	/// </summary>
	IEnumerator placeEngine () {
		// While the engine is a child of grip3, it follows the hook turn, the lifter's carry to x
		// 1.2 and the grip tilt.
		GameObject.Find("engine").transform.parent = GameObject.Find("grip3").transform;
		yield return new WaitForSeconds (0.1f);
		iTween.RotateTo(GameObject.Find("hook3"), iTween.Hash( "z",-45f, "time",2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);		
		iTween.MoveTo(GameObject.Find("lifterEngine"), iTween.Hash( "x", 1.2f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		iTween.RotateTo(GameObject.Find("grip3"), iTween.Hash( "z",45f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		// Once the engine is reparented to Scene_03, the local y -0.71 drop is measured against
		// Scene_03, not the grip, and the engine stays put when the lifter leaves.
		GameObject.Find("engine").transform.parent = GameObject.Find("Scene_03").transform;		
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo(GameObject.Find("engine"), iTween.Hash( "y", -0.71f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		celebrations();
		yield return new WaitForSeconds (2.5f);
		// Both vehicles leave to the left with tyre3 turning back toward z 1500. The lifter's
		// arrival at x -5.7 starts the battery step.
		iTween.RotateTo(GameObject.Find("tyre3"), iTween.Hash( "z",1500f, "speed", 40f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("roadLifterEngine"), iTween.Hash( "x", -6.7f, "time", 1f, "easetype", iTween.EaseType.linear));		
		iTween.MoveTo(GameObject.Find("lifterEngine"), iTween.Hash( "x", -5.7f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "showRoadLifterBattery", "oncompletetarget", gameObject));
	}

	void showRoadLifterBattery () {
		
		// The battery step is the same as the engine step but uses tyre1, hook1, grip1 and hand5.
		iTween.RotateTo(GameObject.Find("tyre1"), iTween.Hash( "z",-1500f, "speed", 40f, "easetype", iTween.EaseType.linear));

		iTween.MoveTo(GameObject.Find("roadLifterBattery"), iTween.Hash( "x", -3.787353f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "hand5_indication", "oncompletetarget", gameObject));
		
	}

	void hand5_indication(){
		// Each indication method stops its own road lifter's tyre and shows its hand. The ones for
		// tyre1, tyre2 and tyre3 serve the battery, generator and engine steps.
		iTween.Stop(GameObject.Find("tyre1"));
		GameObject.Find("hand5").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
	}
	void hand7_indication(){
		iTween.Stop(GameObject.Find("tyre2"));
		GameObject.Find("hand7").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
	}
	void hand8_indication(){
		iTween.Stop(GameObject.Find("tyre3"));
		GameObject.Find("hand8").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
	}

	void batteryAction () {
		GameObject.Find("battery").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("hand5").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		
		iTween.MoveTo(GameObject.Find("lifterBattery"), iTween.Hash( "x", -1.99f, "time", 3f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hook1"), iTween.Hash( "z",0f, "time",2f, "delay",3f, "easetype", iTween.EaseType.linear, "oncomplete", "placeBattery", "oncompletetarget", gameObject));

	}

	/// <summary>
	/// This follows the same timeline as placeEngine with grip1 and hook1. The carry ends at x 2.15
	/// and the drop at local y -0.5.
	/// </summary>
	IEnumerator placeBattery () {
		GameObject.Find("battery").transform.parent = GameObject.Find("grip1").transform;
		yield return new WaitForSeconds (0.1f);
		iTween.RotateTo(GameObject.Find("hook1"), iTween.Hash( "z",-45f, "time",2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);		
		iTween.MoveTo(GameObject.Find("lifterBattery"), iTween.Hash( "x", 2.15f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		iTween.RotateTo(GameObject.Find("grip1"), iTween.Hash( "z",45f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		GameObject.Find("battery").transform.parent = GameObject.Find("Scene_03").transform;		
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo(GameObject.Find("battery"), iTween.Hash( "y", -0.5f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		celebrations();
		yield return new WaitForSeconds (2.5f);
		iTween.RotateTo(GameObject.Find("tyre1"), iTween.Hash( "z",1500f, "speed", 40f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("roadLifterBattery"), iTween.Hash( "x", -6.7f, "time", 1f, "easetype", iTween.EaseType.linear));		
		iTween.MoveTo(GameObject.Find("lifterBattery"), iTween.Hash( "x", -5.7f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "showRoadLifterGenerator", "oncompletetarget", gameObject));
	}

	void showRoadLifterGenerator () {
		
		iTween.RotateTo(GameObject.Find("tyre2"), iTween.Hash( "z",-1500f, "speed", 40f, "easetype", iTween.EaseType.linear));

		iTween.MoveTo(GameObject.Find("roadLifterGenerator"), iTween.Hash( "x", -3.787353f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "hand7_indication", "oncompletetarget", gameObject));
		
	}

	void generatorAction () {
		GameObject.Find("generator").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("hand7").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		iTween.MoveTo(GameObject.Find("lifterGenerator"), iTween.Hash( "x", -2.1f, "time", 3f, "easetype", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hook2"), iTween.Hash( "z",0f, "time",2f, "delay",3f, "easetype", iTween.EaseType.linear, "oncomplete", "placeGenerator", "oncompletetarget", gameObject));

	}

	/// <summary>
	/// This follows the same timeline with grip2 and hook2. The carry ends at x 0.5 and the drop at
	/// local y -0.6.
	/// </summary>
	IEnumerator placeGenerator () {
		GameObject.Find("generator").transform.parent = GameObject.Find("grip2").transform;
		yield return new WaitForSeconds (0.1f);
		iTween.RotateTo(GameObject.Find("hook2"), iTween.Hash( "z",-45f, "time",2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);		
		iTween.MoveTo(GameObject.Find("lifterGenerator"), iTween.Hash( "x", 0.5f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		iTween.RotateTo(GameObject.Find("grip2"), iTween.Hash( "z",45f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		GameObject.Find("generator").transform.parent = GameObject.Find("Scene_03").transform;		
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo(GameObject.Find("generator"), iTween.Hash( "y", -0.6f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		celebrations();
		yield return new WaitForSeconds (2.5f);
		iTween.RotateTo(GameObject.Find("tyre2"), iTween.Hash( "z",1500f, "speed", 40f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("roadLifterGenerator"), iTween.Hash( "x", -6.7f, "time", 1f, "easetype", iTween.EaseType.linear));		
		// When the generator lifter finishes leaving, the sequence goes on to the bonnet instead
		// of another road lifter.
		iTween.MoveTo(GameObject.Find("lifterGenerator"), iTween.Hash( "x", -5.7f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "showLifterBonut", "oncompletetarget", gameObject));
	}

	void showLifterBonut () {

		iTween.MoveTo(GameObject.Find("lifterBonut"), iTween.Hash( "x", -2.86f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "hand2_indication4", "oncompletetarget", gameObject));
		
	}

	void hand2_indication4(){
		GameObject.Find("hand2").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		GameObject.Find("bonut").AddComponent<Drag>();
	}

	public void bonutAction () {
		
		// Hides the generator and battery sprites (alpha 0), because the closed bonnet covers
		// them.
		GameObject.Find("generator").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("battery").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("hand6").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		// The oncomplete target is the coroutine bonut, not this method. It follows the 0.1 s
		// snap.
		iTween.MoveTo(GameObject.Find("bonut"), iTween.Hash( "x", 3.337831f,"y",-2.07157f, "islocal", true, "time", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "bonut", "oncompletetarget", gameObject));

	}

	/// <summary>
	/// After a 0.1 s pause the final celebration plays, and 2.5 s later next leaves the scene.
	/// </summary>
	IEnumerator bonut () {
		yield return new WaitForSeconds (0.1f);
		celebrations();
		yield return new WaitForSeconds (2.5f);
		next();
	}

	/// <summary>
	/// Plays the ParticleSystem on each object named 1 to 5 and the AudioSource on the object named
	/// great. Every completed step calls this, and Scene_04 has its own copy that looks up the same
	/// names.
	/// </summary>
	public void celebrations(){
		GameObject.Find("1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("4").GetComponent<ParticleSystem>().Play();
		GameObject.Find("5").GetComponent<ParticleSystem>().Play();
		GameObject.Find("great").GetComponent<AudioSource>().Play();
	}

	void next(){
		// Loads build index 5, so the order of scenes in the build settings decides what comes
		// next.
		Application.LoadLevel(5);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
