/*
 * Runs one car-painting round: the player picks one of six colours from a palette, sprays it from
 * the pipe, and the car sprite is swapped for the painted version. Start clears the colour flags
 * on GameManager.Instance, locks the palette and slides it in. When that slide finishes,
 * hand1_indication unlocks the palette. A color*Action method sets its flag and arms the pipe.
 * pipeAction reads the flags and schedules the matching car*Action, which repaints the car and
 * calls celebrations. celebrations then calls option to reopen the palette and reveal nextButton.
 * All objects are fetched by name with GameObject.Find each time, so the scene must contain every
 * name used here.
 */
using UnityEngine;

public class Paint : MonoBehaviour {	
	
	/// <summary>
	/// With all six flags false, a pipeAction call before any pick matches no branch and does
	/// nothing.
	/// </summary>
	void Start () {		

		GameManager.Instance.red = false;
		GameManager.Instance.yellow = false;
		GameManager.Instance.purple = false;
		GameManager.Instance.blue = false;
		GameManager.Instance.black = false;
		GameManager.Instance.pink = false;
		
		// The buttons stay disabled during the 2-second palette slide, so no colour can be picked
		// until hand1_indication runs.
		GameObject.Find("colorRed").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorYellow").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorPurple").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorBlue").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorBlack").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorPink").GetComponent<tk2dButton>().enabled = false;
		
		// A white tint with alpha 0 hides both hand hints and leaves the sprite colours unchanged
		// when alpha returns to 1.
		GameObject.Find("hand1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);		
		GameObject.Find("hand2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);		

		// Only this tween has an oncomplete. The other two run for the same 2 seconds with linear
		// easing, so all three end together and hand1_indication fires once. The oncompletetarget
		// field sends the message to this object rather than to the moving palette.
		iTween.MoveTo(GameObject.Find("color"), iTween.Hash("x",-5.12f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","hand1_indication","oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("colorBlack"), iTween.Hash("y",-2.75f,"time",2f,"easetype",iTween.EaseType.linear));		
		iTween.MoveTo(GameObject.Find("colorYellow"), iTween.Hash("y",-2.75f,"time",2f,"easetype",iTween.EaseType.linear));
	}
	/// <summary>
	/// Unlocks all six colour buttons and shows the first hand hint. It runs after the opening
	/// slide and again from option after each paint, so the palette reopens every round.
	/// </summary>
	void hand1_indication(){
		GameObject.Find("colorRed").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("colorYellow").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("colorPurple").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("colorBlack").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("colorBlue").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("colorPink").GetComponent<tk2dButton>().enabled = true;
		
		GameObject.Find("hand1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	}
	
	/// <summary>
	/// Each of the six colour handlers follows this pattern. It sets one flag true and the other
	/// five false, so pipeAction finds exactly one match. It locks the palette so the choice cannot
	/// change mid-spray, and moves the hint from hand1 to hand2, pointing at the pipe.
	/// </summary>
	void colorRedAction () {
		GameManager.Instance.red = true;
		GameManager.Instance.yellow = false;
		GameManager.Instance.purple = false;
		GameManager.Instance.blue = false;
		GameManager.Instance.black = false;
		GameManager.Instance.pink = false;
		
		GameObject.Find("colorRed").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorYellow").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorPurple").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorBlue").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorBlack").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorPink").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find("hand1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("hand2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		// AddComponent runs on every pick; the car*Action methods destroy the Drag1 and option
		// destroys the ScaleBtnEffect before the palette opens again.
		GameObject.Find("pipe").AddComponent<Drag1>();
		GameObject.Find("pipe").AddComponent<ScaleBtnEffect>();
	}
	/// <summary>
	/// Identical to colorRedAction except that the yellow flag is the one set true.
	/// </summary>
	void colorYellowAction () {
		GameManager.Instance.yellow = true;
		GameManager.Instance.red = false;
		GameManager.Instance.purple = false;
		GameManager.Instance.blue = false;
		GameManager.Instance.black = false;
		GameManager.Instance.pink = false;
		
		GameObject.Find("colorRed").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorYellow").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorPurple").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorBlue").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorBlack").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorPink").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find("hand1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("hand2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("pipe").AddComponent<Drag1>();
		GameObject.Find("pipe").AddComponent<ScaleBtnEffect>();
	}
	/// <summary>
	/// Identical to colorRedAction except that the purple flag is the one set true.
	/// </summary>
	void colorPurpleAction () {
		GameManager.Instance.purple = true;
		GameManager.Instance.red = false;
		GameManager.Instance.yellow = false;
		GameManager.Instance.blue = false;
		GameManager.Instance.black = false;
		GameManager.Instance.pink = false;
		
		GameObject.Find("colorRed").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorYellow").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorPurple").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorBlue").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorBlack").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorPink").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find("hand1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("hand2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("pipe").AddComponent<Drag1>();
		GameObject.Find("pipe").AddComponent<ScaleBtnEffect>();
	}
	/// <summary>
	/// Identical to colorRedAction except that the black flag is the one set true.
	/// </summary>
	void colorBlackAction () {
		GameManager.Instance.black = true;
		GameManager.Instance.red = false;
		GameManager.Instance.yellow = false;
		GameManager.Instance.purple = false;
		GameManager.Instance.blue = false;
		GameManager.Instance.pink = false;
		
		GameObject.Find("colorRed").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorYellow").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorPurple").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorBlue").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorBlack").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorPink").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find("hand1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("hand2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("pipe").AddComponent<Drag1>();
		GameObject.Find("pipe").AddComponent<ScaleBtnEffect>();
	}
	/// <summary>
	/// Identical to colorRedAction except that the blue flag is the one set true.
	/// </summary>
	void colorBlueAction () {
		GameManager.Instance.blue = true;
		GameManager.Instance.red = false;
		GameManager.Instance.yellow = false;
		GameManager.Instance.purple = false;
		GameManager.Instance.black = false;
		GameManager.Instance.pink = false;
		
		GameObject.Find("colorRed").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorYellow").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorPurple").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorBlue").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorBlack").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorPink").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find("hand1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("hand2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("pipe").AddComponent<Drag1>();
		GameObject.Find("pipe").AddComponent<ScaleBtnEffect>();
	}
	/// <summary>
	/// Identical to colorRedAction except that the pink flag is the one set true.
	/// </summary>
	void colorPinkAction () {
		GameManager.Instance.pink = true;
		GameManager.Instance.red = false;
		GameManager.Instance.yellow = false;
		GameManager.Instance.purple = false;
		GameManager.Instance.blue = false;
		GameManager.Instance.black = false;

		GameObject.Find("colorRed").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorYellow").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorPurple").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorBlue").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorBlack").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("colorPink").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find("hand1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("hand2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("pipe").AddComponent<Drag1>();
		GameObject.Find("pipe").AddComponent<ScaleBtnEffect>();
	}

	
	/// <summary>
	/// Called when the pipe is pressed (Drag1) or dragged (Drag). Each true flag starts its spray
	/// and sound and schedules the repaint 4 seconds later; Invoke calls by name, so renaming a
	/// car*Action method silently breaks it.
	/// </summary>
	public void pipeAction(){
		// The checks are separate ifs, not else-ifs, so any flag left true runs its branch. Each
		// call schedules its own Invoke, so two calls within 4 seconds queue two repaints for the
		// same colour.
		if(GameManager.Instance.red){
			GameObject.Find("red_paint").GetComponent<ParticleSystem>().Play();
			GameObject.Find("paintSound").GetComponent<AudioSource>().Play();
			Invoke("carRedAction",4);
		}
		if(GameManager.Instance.yellow){
			GameObject.Find("yellow_paint").GetComponent<ParticleSystem>().Play();
			GameObject.Find("paintSound").GetComponent<AudioSource>().Play();
			Invoke("carYellowAction",4);
		}
		if(GameManager.Instance.purple){
			GameObject.Find("purple_paint").GetComponent<ParticleSystem>().Play();
			GameObject.Find("paintSound").GetComponent<AudioSource>().Play();
			Invoke("carPurpleAction",4);
		}
		if(GameManager.Instance.black){
			GameObject.Find("black_paint").GetComponent<ParticleSystem>().Play();
			GameObject.Find("paintSound").GetComponent<AudioSource>().Play();
			Invoke("carBlackAction",4);
		}
		if(GameManager.Instance.blue){
			GameObject.Find("blue_paint").GetComponent<ParticleSystem>().Play();
			GameObject.Find("paintSound").GetComponent<AudioSource>().Play();
			Invoke("carBlueAction",4);
		}
		if(GameManager.Instance.pink){
			GameObject.Find("pink_paint").GetComponent<ParticleSystem>().Play();
			GameObject.Find("paintSound").GetComponent<AudioSource>().Play();
			Invoke("carPinkAction",4);
		}

	}
	/// <summary>
	/// Ends the spray and its sound. Destroying Drag1 stops the pipe from triggering pipeAction
	/// again, and iTween.Pause freezes any tween on the pipe. The car sprite is looked up by name
	/// in the car's own sprite collection. The colour flags stay set; the next color*Action
	/// overwrites them.
	/// </summary>
	void carRedAction(){
		GameObject.Find("red_paint").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("paintSound").GetComponent<AudioSource>().Stop();
		Destroy(GameObject.Find("pipe").GetComponent<Drag1>());
		iTween.Pause(GameObject.Find("pipe"));
		
		GameObject.Find("hand2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("car").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("car").GetComponent<tk2dSprite>().GetSpriteIdByName("red_car_03"));
		
		celebrations();
	}
	/// <summary>
	/// Same steps as carRedAction, but it stops the yellow particle system and applies its own
	/// sprite name.
	/// </summary>
	void carYellowAction(){
		GameObject.Find("yellow_paint").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("paintSound").GetComponent<AudioSource>().Stop();
		Destroy(GameObject.Find("pipe").GetComponent<Drag1>());
		iTween.Pause(GameObject.Find("pipe"));
		
		GameObject.Find("hand2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("car").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("car").GetComponent<tk2dSprite>().GetSpriteIdByName("green_car_03"));
		
		celebrations();
	}
	/// <summary>
	/// Same steps as carRedAction, but it stops the purple particle system and applies its own
	/// sprite name.
	/// </summary>
	void carPurpleAction(){
		GameObject.Find("purple_paint").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("paintSound").GetComponent<AudioSource>().Stop();
		Destroy(GameObject.Find("pipe").GetComponent<Drag1>());
		iTween.Pause(GameObject.Find("pipe"));
		
		GameObject.Find("hand2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("car").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("car").GetComponent<tk2dSprite>().GetSpriteIdByName("pipe_03"));
		
		celebrations();
	}
	/// <summary>
	/// Same steps as carRedAction, but it stops the black particle system and applies its own
	/// sprite name.
	/// </summary>
	void carBlackAction(){
		GameObject.Find("black_paint").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("paintSound").GetComponent<AudioSource>().Stop();
		Destroy(GameObject.Find("pipe").GetComponent<Drag1>());
		iTween.Pause(GameObject.Find("pipe"));
		
		GameObject.Find("hand2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("car").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("car").GetComponent<tk2dSprite>().GetSpriteIdByName("black002"));
		
		celebrations();
	}
	/// <summary>
	/// Same steps as carRedAction, but it stops the blue particle system and applies its own sprite
	/// name.
	/// </summary>
	void carBlueAction(){
		GameObject.Find("blue_paint").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("paintSound").GetComponent<AudioSource>().Stop();
		Destroy(GameObject.Find("pipe").GetComponent<Drag1>());
		iTween.Pause(GameObject.Find("pipe"));		
		
		GameObject.Find("hand2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("car").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("car").GetComponent<tk2dSprite>().GetSpriteIdByName("blue4"));
		
		celebrations();
	}
	/// <summary>
	/// Same steps as carRedAction, but it stops the pink particle system and applies its own sprite
	/// name.
	/// </summary>
	void carPinkAction(){
		GameObject.Find("pink_paint").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("paintSound").GetComponent<AudioSource>().Stop();
		Destroy(GameObject.Find("pipe").GetComponent<Drag1>());
		iTween.Pause(GameObject.Find("pipe"));
		
		GameObject.Find("hand2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("car").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("car").GetComponent<tk2dSprite>().GetSpriteIdByName("pink0"));
		
		celebrations();
	}
	/// <summary>
	/// Plays the five particle systems named "1" to "5" plus the "great" sound. After 2.5 seconds
	/// it moves on to option.
	/// </summary>
	public void celebrations(){
		GameObject.Find("1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("4").GetComponent<ParticleSystem>().Play();
		GameObject.Find("5").GetComponent<ParticleSystem>().Play();
		GameObject.Find("great").GetComponent<AudioSource>().Play();
		
		
		Invoke("option",2.5f);
	}
	/// <summary>
	/// Removes the ScaleBtnEffect added at the pick, then reopens the palette through
	/// hand1_indication for another round.
	/// </summary>
	void option(){
		Destroy(GameObject.Find("pipe").GetComponent<ScaleBtnEffect>());
		hand1_indication();
		// nextButton is scaled up to 1,1 and its collider widened here; until then it cannot be
		// pressed, so the player cannot skip ahead before painting.
		iTween.ScaleTo(GameObject.Find("nextButton"), iTween.Hash("x",1f,"y",1f,"easetype",iTween.EaseType.easeOutBounce));
		// The Vector2 converts implicitly to a Vector3 with z set to 0.
		GameObject.Find("nextButton").GetComponent<BoxCollider>().size = new Vector2(1,1);
		
		
	}
	/// <summary>
	/// Loads the scene at build index 7 through Application.LoadLevel.
	/// </summary>
	void next(){
		Application.LoadLevel(7);
	}
		
	void Update () {
		
	}
	
}
