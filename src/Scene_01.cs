/*
 * Plays a scripted body-making sequence in which each step is an iTween whose oncomplete names the
 * next method on this object. The chain runs Start, then dropMaterial, then showMeter, then
 * showIndication, which enables the button. buttonAction then starts the machine and continues
 * through moveFrame, attachFrame, rotateLifter and moveLifter to celebrations. celebrations then
 * loads scene 3. Renaming any method breaks the chain, because each method is called by string.
 */
using UnityEngine;

public class Scene_01 : MonoBehaviour {

	/// <summary>
	/// The hook's 3-second delay matches the lifter's 3-second move, so the drop begins once the
	/// lifter stops.
	/// </summary>
	void Start () {
		GameObject.Find("button").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		
		iTween.MoveTo(GameObject.Find("lifter"), iTween.Hash("x",1.5f,"time",3f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("hook"), iTween.Hash("z",0f,"time",2f,"delay",3f,"easetype",iTween.EaseType.linear,"oncomplete","dropMaterial","oncompletetarget",gameObject));
		
	}
	void stopSlidingSound(){
		GameObject.Find("slidingMetal").GetComponent<AudioSource>().Stop();
	}
	void dropMaterial () {
		iTween.RotateTo(GameObject.Find("bodyMaterial"), iTween.Hash("z",0f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("bodyMaterial"), iTween.Hash("y",-1.4f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","showMeter","oncompletetarget",gameObject));
	}
	void showMeter(){
		GameObject.Find("metalSound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("meter"), iTween.Hash("y",0.916951f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","showIndication","oncompletetarget",gameObject));
	}
	void showIndication () {
		GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("button").GetComponent<tk2dButton>().enabled = true;
	}
	
	void buttonAction () {		
		iTween.ShakeScale(GameObject.Find("bodyMaker"),iTween.Hash("x",0.005f,"y",0.005f,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		GameObject.Find("machineSound").GetComponent<AudioSource>().Play();
		// Disabling the button stops a second press from restarting the needle and the looping
		// shake.
		GameObject.Find("button").GetComponent<tk2dButton>().enabled = false;
		iTween.RotateTo(GameObject.Find("needle"), iTween.Hash("z",-625f,"time",6f,"easetype",iTween.EaseType.linear,"oncomplete","moveFrame","oncompletetarget",gameObject));
		
		GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
	}
	void moveFrame () {
		GameObject.Find("machineSound").GetComponent<AudioSource>().Stop();
		// The ShakeScale loops forever, so it has to be stopped here explicitly.
		iTween.Stop(GameObject.Find("bodyMaker"));
		iTween.MoveTo(GameObject.Find("meter"), iTween.Hash("y",4.9f,"time",1f,"easetype",iTween.EaseType.linear));
		GameObject.Find("bodyMaterial").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		
		iTween.MoveTo(GameObject.Find("lifter"), iTween.Hash("y",1.49f,"time",1f,"delay",0.1f,"easetype",iTween.EaseType.linear,"oncomplete","attachFrame","oncompletetarget",gameObject));
	}
	void rotateLifter () {
		iTween.RotateTo(GameObject.Find("hook"), iTween.Hash("z",-45f,"time",2f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("carFrame"), iTween.Hash("z",0f,"time",2f,"easetype",iTween.EaseType.linear));
		moveLifter();
	}
			
	void attachFrame () {
		// Parenting carFrame to grip makes the frame follow every later lifter move and rotation.
		GameObject.Find("carFrame").transform.parent = GameObject.Find("grip").transform;
		iTween.MoveTo(GameObject.Find("lifter"), iTween.Hash("y",2.59f,"time",1f,"delay",0.1f,"easetype",iTween.EaseType.linear,"oncomplete","rotateLifter","oncompletetarget",gameObject));
	}
	void moveLifter () {
		iTween.MoveTo(GameObject.Find("lifter"), iTween.Hash("x",9.5f,"time",5f,"delay",1f,"easetype",iTween.EaseType.linear,"oncomplete","celebrations","oncompletetarget",gameObject));
	}
	
	public void celebrations(){
		GameObject.Find("slidingMetal").GetComponent<AudioSource>().Stop();
		GameObject.Find("1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("4").GetComponent<ParticleSystem>().Play();
		GameObject.Find("5").GetComponent<ParticleSystem>().Play();
		GameObject.Find("great").GetComponent<AudioSource>().Play();
		
		Invoke("next",2.5f);
	}
	void next(){
		Application.LoadLevel(3);
	}
	
	void Update () {	
	}
}
