/*
 * Lets an object follow the pointer. On release it advances the cleaning room by calling a scene1
 * step, chosen from the object's name, the GameManager flags and whether the object lies within
 * one unit of a named object. The brush, pick and sponge each follow their own flag chain; any
 * other object counts only when it is dropped near the dustbin.
 */
using UnityEngine;

public class DragD : MonoBehaviour {

	void OnMouseDrag()
	{
		Vector3 p = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		transform.position = new Vector3(p.x, p.y, transform.position.z);
	}

	bool on(string target)
	{
		return Vector3.Distance(transform.position, GameObject.Find(target).transform.position) <= 1f;
	}

	// scene1 adds a new DragD after these calls, so this one goes first.
	void hand(System.Action call)
	{
		Destroy(this);
		call();
	}

	void OnMouseUp()
	{
		scene1 scene = FindObjectOfType<scene1>();
		GameManager gm = GameManager.Instance;
		string name = gameObject.name;
		if(name == "brush")
		{
			if(gm.v2)
				scene.close2();
			else if(gm.v3)
				scene.close3();
			// The flags are checked again after close2 or close3, so if that step clears the last
			// of v2 and v3, the same release also hands over.
			if(!gm.v2 && !gm.v3)
				hand(scene.close4);
		}
		else if(name == "pick")
		{
			if(gm.d1)
			{
				if(on("dust1")) hand(scene.gree);
			}
			else if(gm.f2)
			{
				if(on("dustbin")) hand(scene.gree2);
			}
			else if(gm.d2)
			{
				if(on("dust2")) hand(scene.gree3);
			}
			else if(gm.f3)
			{
				if(on("dustbin")) hand(scene.gree4);
			}
			else if(gm.d3)
			{
				if(on("dust3")) hand(scene.gree5);
			}
			else if(on("dustbin"))
				hand(scene.gree6);
		}
		else if(name == "sponge")
		{
			if(!on("bucket"))
			{
				if(gm.h1)
					hand(scene.free1);
				else if(gm.h2 && !gm.g2)
					hand(scene.free3);
				else if(gm.h3 && !gm.g3)
					hand(scene.free5);
			}
			else if(!gm.h1 && gm.g2)
				scene.free2();
			else if(!gm.h2 && gm.g3)
			{
				if(gm.h3)
					scene.free4();
				else
					scene.free6();
			}
		}
		else if(on("dustbin"))
			hand(() => scene.close(name));
	}
}
