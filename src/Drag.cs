/*
 * Lets the player drag a car part with the mouse and drop it onto a matching target area. What
 * happens depends on the loaded scene index (3, 4 or 6) and on the dragged object's name. On press
 * it records the grab offset and start position, pauses the part's iTween animation and switches
 * which hand sprite is shown. On each drag frame it moves the part under the cursor and tests its
 * position against target rectangles; a match goes to the Scene_02 or Scene_03 component and this
 * component is removed. On release it puts the part back at its start position and restores the
 * hand sprites, and each handler ends by raising its matching event.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider2D))]
public class Drag : MonoBehaviour
{
	/// <summary>
	/// Raised at the end of OnMouseDown, after the scene-specific handling; the Move and Up events
	/// follow the same pattern in their handlers.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	public GameObject Rect1;
	/// <summary>
	/// Not assigned in this class, so its default z of 0 is the depth passed to ScreenToWorldPoint
	/// on both press and drag, which keeps the two conversions on the same plane.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// World-space distance from the cursor to the object's pivot at press time, added back while
	/// dragging so the part keeps its grab point instead of jumping its pivot to the cursor.
	/// </summary>
	private Vector3 offset;
	/// <summary>
	/// Static, so one value is shared by every Drag instance: the start position of whichever part
	/// was pressed last. Being a Vector2, it drops z, so restoring it gives the part a z of 0.
	/// </summary>
	public static Vector2 setPosOnUP;

	void OnMouseDown ()
	{
				// Example: part at (2, 1) with the cursor mapping to (1.5, 1) gives an offset of
				// (0.5, 0); moving the cursor to (3, 2) later places the part at (3.5, 2).
				offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
				setPosOnUP = gameObject.transform.position;
				// Needs an object named pick with an AudioSource in every scene using this
				// component, otherwise Find returns null and this line throws before the scene
				// branches run.
				GameObject.Find ("pick").GetComponent<AudioSource> ().Play ();

		// Application.loadedLevel is the build index of the current scene; only indices 3, 4 and 6
		// get part-specific handling, other scenes just get the offset, sound and event.
		if (Application.loadedLevel==3) {
			if(transform.name=="door"){

				// Looks the door up by name rather than using gameObject, so it acts on the first
				// object named door. Scale is reset to 1 so the paused tween does not leave the
				// part at an in-between size. hand2 is hidden (alpha 0) and this part's own hand
				// shown (alpha 1); OnMouseUp reverses both.
				iTween.Pause(GameObject.Find("door"));
				GameObject.Find("door").transform.localScale=new Vector2(1f,1f);

				GameObject.Find("hand2").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
			GameObject.Find("hand1").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
			}
			if(transform.name=="sidePart"){
				
				// Same pattern as the door but acting on this object directly; each part has its
				// own hand: sidePart hand3, seat hand4, backLight hand5, frontLight hand6, mirror
				// hand7.
				iTween.Pause(gameObject);
				gameObject.transform.localScale=new Vector2(1f,1f);
				GameObject.Find("hand2").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
				GameObject.Find("hand3").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
			}
			if(transform.name=="seat"){
				
				iTween.Pause(gameObject);
				gameObject.transform.localScale=new Vector2(1f,1f);
				GameObject.Find("hand2").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
				GameObject.Find("hand4").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
			}
			if(transform.name=="backLight"){
				
				iTween.Pause(gameObject);
				gameObject.transform.localScale=new Vector2(1f,1f);
				GameObject.Find("hand2").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
				GameObject.Find("hand5").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
			}
			
			if(transform.name=="frontLight"){
				
				iTween.Pause(gameObject);
				gameObject.transform.localScale=new Vector2(1f,1f);
				GameObject.Find("hand2").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
				GameObject.Find("hand6").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
			}

			if(transform.name=="mirror"){
				
				iTween.Pause(gameObject);
				gameObject.transform.localScale=new Vector2(1f,1f);
				GameObject.Find("hand2").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
				GameObject.Find("hand7").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
			}
			// Ten tyre objects, five with the suffix _1 and five with _2; they only pause their
			// tween and reset scale, with no hand sprite change.
			if(transform.name=="tyre1_1" || transform.name=="tyre2_1" || transform.name=="tyre3_1"|| transform.name=="tyre4_1" || transform.name=="tyre5_1"
				|| transform.name=="tyre1_2" || transform.name=="tyre2_2" || transform.name=="tyre3_2"|| transform.name=="tyre4_2" || transform.name=="tyre5_2" ){
				
				iTween.Pause(gameObject);
				gameObject.transform.localScale=new Vector2(1f,1f);
			}
		}



		if (Application.loadedLevel == 4)
		{
			// Scene 4 uses the same pause, scale reset and hand switch for its four parts, with
			// bonut mapped to hand6.
			if(transform.name=="frontScreen"){
				iTween.Pause(GameObject.Find("frontScreen"));
				GameObject.Find("frontScreen").transform.localScale=new Vector2(1f,1f);
				GameObject.Find("hand2").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
				GameObject.Find("hand1").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
			}
			if(transform.name=="fanGrill"){
				iTween.Pause(gameObject);
				gameObject.transform.localScale=new Vector2(1f,1f);
				GameObject.Find("hand2").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
				GameObject.Find("hand3").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
			}
			if(transform.name=="bumperGrill"){
				iTween.Pause(gameObject);
				gameObject.transform.localScale=new Vector2(1f,1f);
				GameObject.Find("hand2").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
				GameObject.Find("hand4").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
			}
			
			if(transform.name=="bonut"){
				iTween.Pause(gameObject);
				gameObject.transform.localScale=new Vector2(1f,1f);
				GameObject.Find("hand2").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
				GameObject.Find("hand6").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
			}
		}

if (Application.loadedLevel == 6) {
			// The pipe hides hand2 but shows no other hand sprite.
			if(transform.name=="pipe"){
				iTween.Pause(GameObject.Find("pipe"));
				GameObject.Find("pipe").transform.localScale=new Vector2(1f,1f);
				GameObject.Find("hand2").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);

			}
		}



		// Invoked only when there are subscribers, since calling an event with no handlers
		// attached would throw a NullReferenceException.
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
	}
	void OnMouseDrag ()
	{
				// Uses the same depth as OnMouseDown so the offset computed there maps back onto
				// the same plane.
				Vector3 currentScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
				Vector3 curPosition = Camera.main.ScreenToWorldPoint (currentScreenPoint) + offset;
				// The part follows the cursor before any target test, so the targets are tested
				// against the new position.
				gameObject.transform.position = curPosition;

		if(Application.loadedLevel==3)
		{
			// Each target check needs curPosition strictly inside the named rectangle's renderer
			// bounds on x and y; z is ignored, and a point exactly on an edge does not count.
			// Every rect object is looked up on each drag frame whichever part is dragged, so all
			// of them must exist in scene 3 with a Renderer, or GetComponent on a null Find result
			// throws.
			if(curPosition.x > GameObject.Find("rectDoor").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x < GameObject.Find("rectDoor").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y > GameObject.Find("rectDoor").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y < GameObject.Find("rectDoor").GetComponent<Renderer>().bounds.max.y)
						{
							if(transform.name=="door"){
								// Destroying this component takes effect at the end of the frame,
								// after which the part gets no further drag or release callbacks.
								// The snap-back in OnMouseUp therefore does not run for a placed
								// part, though the move event below still fires this frame.
								Destroy (GameObject.Find("door").GetComponent<Drag> ());
								GameObject.Find("Scene_02").GetComponent<Scene_02>().doorAction();
							}
						}
					}
				}
			}
		
		
			// The name guard makes each target accept only one part: sidePart in rectDoorGlass,
			// and below, seat in rectBackScreen, backLight in rectBackLight and frontLight in
			// rectFrontLight.
			if(curPosition.x > GameObject.Find("rectDoorGlass").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x < GameObject.Find("rectDoorGlass").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y > GameObject.Find("rectDoorGlass").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y < GameObject.Find("rectDoorGlass").GetComponent<Renderer>().bounds.max.y)
						{
							if(transform.name=="sidePart"){
								Destroy (gameObject.GetComponent<Drag> ());
								GameObject.Find("Scene_02").GetComponent<Scene_02>().sidePartAction();

							}
						}
					}
				}
			}

			if(curPosition.x > GameObject.Find("rectBackScreen").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x < GameObject.Find("rectBackScreen").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y > GameObject.Find("rectBackScreen").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y < GameObject.Find("rectBackScreen").GetComponent<Renderer>().bounds.max.y)
						{
							if(transform.name=="seat"){
								Destroy (gameObject.GetComponent<Drag> ());
								GameObject.Find("Scene_02").GetComponent<Scene_02>().seatAction();
								
							}
						}
					}
				}
			}
			if(curPosition.x > GameObject.Find("rectBackLight").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x < GameObject.Find("rectBackLight").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y > GameObject.Find("rectBackLight").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y < GameObject.Find("rectBackLight").GetComponent<Renderer>().bounds.max.y)
						{
							if(transform.name=="backLight"){
								Destroy (gameObject.GetComponent<Drag> ());
								GameObject.Find("Scene_02").GetComponent<Scene_02>().backLightAction();
								
							}
						}
					}
				}
			}
			if(curPosition.x > GameObject.Find("rectFrontLight").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x < GameObject.Find("rectFrontLight").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y > GameObject.Find("rectFrontLight").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y < GameObject.Find("rectFrontLight").GetComponent<Renderer>().bounds.max.y)
						{
							if(transform.name=="frontLight"){
								Destroy (gameObject.GetComponent<Drag> ());
								GameObject.Find("Scene_02").GetComponent<Scene_02>().frontLightAction();
								
							}
						}
					}
				}
			}

			// Tyres ending in _1 are accepted by rectTyre1 and call tyreN_action with their own
			// number N, while those ending in _2 go to rectTyre2 and the tyreN_action2 methods.
			// Example: tyre3_2 inside rectTyre2 calls tyre3_action2; inside rectTyre1 it does
			// nothing.
			if(curPosition.x > GameObject.Find("rectTyre1").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x < GameObject.Find("rectTyre1").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y > GameObject.Find("rectTyre1").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y < GameObject.Find("rectTyre1").GetComponent<Renderer>().bounds.max.y)
						{
						
							if(transform.name=="tyre1_1"){
								Destroy (gameObject.GetComponent<Drag> ());
								GameObject.Find("Scene_02").GetComponent<Scene_02>().tyre1_action();
							
							}
							if(transform.name=="tyre2_1"){
								Destroy (gameObject.GetComponent<Drag> ());
								GameObject.Find("Scene_02").GetComponent<Scene_02>().tyre2_action();
								
							}
							if(transform.name=="tyre3_1"){
								Destroy (gameObject.GetComponent<Drag> ());
								GameObject.Find("Scene_02").GetComponent<Scene_02>().tyre3_action();
								
							}
							if(transform.name=="tyre4_1"){
								Destroy (gameObject.GetComponent<Drag> ());
								GameObject.Find("Scene_02").GetComponent<Scene_02>().tyre4_action();
								
							}
							if(transform.name=="tyre5_1"){
								Destroy (gameObject.GetComponent<Drag> ());
								GameObject.Find("Scene_02").GetComponent<Scene_02>().tyre5_action();
								
							}

						}
					}
				}
			}
			if(curPosition.x > GameObject.Find("rectTyre2").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x < GameObject.Find("rectTyre2").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y > GameObject.Find("rectTyre2").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y < GameObject.Find("rectTyre2").GetComponent<Renderer>().bounds.max.y)
						{
							
							if(transform.name=="tyre1_2"){
								Destroy (gameObject.GetComponent<Drag> ());
								GameObject.Find("Scene_02").GetComponent<Scene_02>().tyre1_action2();
								
							}
							if(transform.name=="tyre2_2"){
								Destroy (gameObject.GetComponent<Drag> ());
								GameObject.Find("Scene_02").GetComponent<Scene_02>().tyre2_action2();
								
							}
							if(transform.name=="tyre3_2"){
								Destroy (gameObject.GetComponent<Drag> ());
								GameObject.Find("Scene_02").GetComponent<Scene_02>().tyre3_action2();
								
							}
							if(transform.name=="tyre4_2"){
								Destroy (gameObject.GetComponent<Drag> ());
								GameObject.Find("Scene_02").GetComponent<Scene_02>().tyre4_action2();
								
							}
							if(transform.name=="tyre5_2"){
								Destroy (gameObject.GetComponent<Drag> ());
								GameObject.Find("Scene_02").GetComponent<Scene_02>().tyre5_action2();
								
							}
							
						}
					}
				}
			}
		}
		
		if(Application.loadedLevel==4)
		{
			// Scene 4 repeats the bounds test for its four parts against rectFrontScreen,
			// rectFanGrill, rectBumperGrill and rectBonut, calling the matching Scene_03 method
			// and removing this component.
			if(curPosition.x > GameObject.Find("rectFrontScreen").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x < GameObject.Find("rectFrontScreen").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y > GameObject.Find("rectFrontScreen").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y < GameObject.Find("rectFrontScreen").GetComponent<Renderer>().bounds.max.y)
						{
							if(transform.name=="frontScreen"){
								Destroy (GameObject.Find("frontScreen").GetComponent<Drag> ());
								GameObject.Find("Scene_03").GetComponent<Scene_03>().frontScreenAction();
							}
						}
					}
				}
			}

			if(curPosition.x > GameObject.Find("rectFanGrill").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x < GameObject.Find("rectFanGrill").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y > GameObject.Find("rectFanGrill").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y < GameObject.Find("rectFanGrill").GetComponent<Renderer>().bounds.max.y)
						{
							if(transform.name=="fanGrill"){
								Destroy (gameObject.GetComponent<Drag> ());
								GameObject.Find("Scene_03").GetComponent<Scene_03>().fanGrillAction();
							}
						}
					}
				}
			}
			if(curPosition.x > GameObject.Find("rectBumperGrill").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x < GameObject.Find("rectBumperGrill").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y > GameObject.Find("rectBumperGrill").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y < GameObject.Find("rectBumperGrill").GetComponent<Renderer>().bounds.max.y)
						{
							if(transform.name=="bumperGrill"){
								Destroy (gameObject.GetComponent<Drag> ());
								GameObject.Find("Scene_03").GetComponent<Scene_03>().bumperGrillAction();
							}
						}
					}
				}
			}

			if(curPosition.x > GameObject.Find("rectBonut").GetComponent<Renderer>().bounds.min.x)
			{
				if(curPosition.x < GameObject.Find("rectBonut").GetComponent<Renderer>().bounds.max.x)
				{
					if(curPosition.y > GameObject.Find("rectBonut").GetComponent<Renderer>().bounds.min.y)
					{
						if(curPosition.y < GameObject.Find("rectBonut").GetComponent<Renderer>().bounds.max.y)
						{
							if(transform.name=="bonut"){
								Destroy (gameObject.GetComponent<Drag> ());
								GameObject.Find("Scene_03").GetComponent<Scene_03>().bonutAction();
							}
						}
					}
				}
			}
		}

		// Unlike the other scenes there is no target test here: pipeAction on the Paint object is
		// called on every drag frame while the pipe is held.
		if (Application.loadedLevel == 6) {
				if(transform.name == "pipe"){
						GameObject.Find("Paint").GetComponent<Paint>().pipeAction();
				}		
		}


		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
	}
	void OnMouseUp ()
	{
				Cursor.visible = true;
				// Every release returns the part to where it was pressed, using the shared static
				// position; a part placed on its target never gets here because its component was
				// destroyed during the drag.
				gameObject.transform.position = setPosOnUP;
				GameObject.Find ("drop").GetComponent<AudioSource> ().Play ();



		// Each level-3 part resumes its paused tween, shows hand2 again and hides the hand sprite
		// shown on press, undoing the OnMouseDown switch.
		if (Application.loadedLevel == 3) {
						if (transform.name == "door") {
								iTween.Resume (GameObject.Find ("door"));
								GameObject.Find ("hand2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
								GameObject.Find ("hand1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
						}
				}
				if (Application.loadedLevel == 3) {
						if (transform.name == "sidePart") {
				
								iTween.Resume (gameObject);
								GameObject.Find ("hand2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
								GameObject.Find ("hand3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
						}
				}
		if (Application.loadedLevel == 3) {
			if(transform.name=="seat"){
				
				iTween.Resume(gameObject);
				GameObject.Find("hand2").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
				GameObject.Find("hand4").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
			}
		}
		if (Application.loadedLevel == 3) {
			if(transform.name=="backLight"){
				
				iTween.Resume(gameObject);
				GameObject.Find("hand2").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
				GameObject.Find("hand5").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
			}
		}
		if (Application.loadedLevel == 3) {
			if(transform.name=="frontLight"){
				
				iTween.Resume(gameObject);
				GameObject.Find("hand2").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
				GameObject.Find("hand6").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
			}
		}
		if (Application.loadedLevel == 3) {
			if(transform.name=="mirror"){
				
				iTween.Resume(gameObject);
				GameObject.Find("hand2").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
				GameObject.Find("hand7").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
			}
		}


		if (Application.loadedLevel == 4)
		{
			if(transform.name=="frontScreen"){
				iTween.Resume(GameObject.Find("frontScreen"));
				GameObject.Find("hand2").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
				GameObject.Find("hand1").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
			}
			if(transform.name=="fanGrill"){
				iTween.Resume(gameObject);
				GameObject.Find("hand2").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
				GameObject.Find("hand3").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
			}
			if(transform.name=="bumperGrill"){
				iTween.Resume(gameObject);

				GameObject.Find("hand2").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
				GameObject.Find("hand4").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
			}
			
			if(transform.name=="bonut"){
				iTween.Resume(gameObject);
			
				GameObject.Find("hand2").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
				GameObject.Find("hand6").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
			}
		}

		// Only hand2 is shown again, matching the press handler that hid only hand2.
		if (Application.loadedLevel == 6) {
			
		if(transform.name=="pipe"){
			iTween.Resume(GameObject.Find("pipe"));
			GameObject.Find("hand2").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,1f);
			
				}
			}

		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
	}
}
