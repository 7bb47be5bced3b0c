using UnityEngine;

/// <summary>
/// The part's iTween pulse: its scale goes from 1 to a little larger and back, looping until
/// paused.
/// </summary>
public class ScaleBtnEffect : MonoBehaviour {

	void Start () {
		iTween.ScaleTo(gameObject, iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
}
