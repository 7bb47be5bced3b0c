// Replacement for 2D Toolkit (tk2dSprite, tk2dButton), an outside library that can't be had here:
// only the members src/ calls. A sprite prints the name it is set to in place of drawing it.
using UnityEngine;

public class tk2dSprite : MonoBehaviour {
	public Color color = new Color(1, 1, 1, 1);
	/// <summary>
	/// The sprite names of its collection, as the scene gives them; an id is an index here.
	/// </summary>
	public string[] collection = { };

	public int GetSpriteIdByName (string name) => System.Array.IndexOf(collection, name);

	public void SetSprite (int id) { Host.Print("sprite " + name + " " + collection[id]); }
}

/// <summary>
/// A click on its object (press and release) sends the message to the target, while enabled.
/// </summary>
public class tk2dButton : MonoBehaviour {
	public GameObject targetObject;
	public string messageName;

	void OnMouseUp () {
		if (enabled) targetObject.SendMessage(messageName);
	}
}
