/*
 * Plays a scripted welding scene with no player input. Start slides the first welder in and lowers
 * its handle, then a single coroutine times two 4 s welds with sparks and sound, a celebration
 * after each, and finally loads the next scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Scene_04 : MonoBehaviour {

	public GameObject welding_particles1;


	// Use this for initialization
	void Start () {
		iTween.MoveTo(GameObject.Find("welding1"), iTween.Hash( "x", -4.135459f, "time", 2f, "easetype", iTween.EaseType.linear));

		iTween.RotateTo(GameObject.Find("handle1"), iTween.Hash( "z",-10f, "time",1f, "delay",2f, "easeType", iTween.EaseType.linear));
		// The coroutine's first 3 s wait covers welding1's 2 s move and handle1's 1 s turn after
		// its 2 s delay, so the sparks start once the handle is down.
		StartCoroutine("startweld");
	}

	IEnumerator startweld () {

		yield return new WaitForSeconds (3f);
		GameObject.Find("welding_particles1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("weldingSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (4f);
		GameObject.Find("welding_particles1").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("weldingSound").GetComponent<AudioSource>().Stop();
		celebrations();
		yield return new WaitForSeconds (2.5f);

		// handle1 is raised to -45 before welding2 moves in to x 3.51 and lowers handle2 to z 0
		// for the second weld.
		iTween.RotateTo(GameObject.Find("handle1"), iTween.Hash( "z",-45f, "time",1f, "easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);

		iTween.MoveTo(GameObject.Find("welding2"), iTween.Hash( "x", 3.51f, "time", 2f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (2f);
		
		iTween.RotateTo(GameObject.Find("handle2"), iTween.Hash( "z",0f, "time",1f, "easeType", iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		GameObject.Find("welding_particles2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("weldingSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (4f);
		GameObject.Find("welding_particles2").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("weldingSound").GetComponent<AudioSource>().Stop();
		celebrations();
		yield return new WaitForSeconds (2.5f);
		next();
	}
	
	public void celebrations(){
		GameObject.Find("1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("4").GetComponent<ParticleSystem>().Play();
		GameObject.Find("5").GetComponent<ParticleSystem>().Play();
		GameObject.Find("great").GetComponent<AudioSource>().Play();
	}
	void next(){
		// Loads build index 6 after the second weld's celebration.
		Application.LoadLevel(6);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
