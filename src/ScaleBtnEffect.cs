/*
 * On start, pulses its object's scale between its current size and 0.9, each way taking half a
 * second.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour {

	void Start () {
		iTween.ScaleTo(this.gameObject,iTween.Hash("x",0.9f,"y",0.9f,"time",.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
}
