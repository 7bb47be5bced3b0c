/*
 * A vertical-only variant of Drag that handles the pipe in scene 6. It records the start position
 * on press, moves the object with the mouse's y only, calls pipeAction once on press, and returns
 * the object to its start on release, raising its events like Drag.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider2D))]
public class Drag1 : MonoBehaviour
{
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	public GameObject Rect1;
	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// Separate from Drag.setPosOnUP and shared by all Drag1 instances.
	/// </summary>
	public static Vector2 setPosOnUP;
	
	void OnMouseDown ()
	{
		// Screen x comes from screenPoint rather than the mouse, so offset.x is the part's x minus
		// that fixed point's world x; adding it back in OnMouseDrag restores the original x, and
		// only y follows the cursor.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (screenPoint.x , Input.mousePosition.y, screenPoint.z));
		setPosOnUP = gameObject.transform.position;
		GameObject.Find ("pick").GetComponent<AudioSource> ().Play ();


		if(Application.loadedLevel==6){
			if(transform.name=="pipe"){
				iTween.Pause(GameObject.Find("pipe"));
				GameObject.Find("pipe").transform.localScale=new Vector2(1f,1f);
				GameObject.Find("hand2").GetComponent<tk2dSprite>().color=new Color (1f,1f,1f,0f);
				GameObject.Find("Paint").GetComponent<Paint>().pipeAction();
			}
		}
		
		
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
	}
	void OnMouseDrag ()
	{
		Vector3 currentScreenPoint = new Vector3 (screenPoint.x , Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (currentScreenPoint) + offset;
		gameObject.transform.position = curPosition;
		
		
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
	}
	void OnMouseUp ()
	{
		Cursor.visible = true;
		// Release always returns the pipe to its pressed position, with z set to 0 by the Vector2
		// conversion.
		gameObject.transform.position = setPosOnUP;
		GameObject.Find ("drop").GetComponent<AudioSource> ().Play ();
		if(Application.loadedLevel==6){
			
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
