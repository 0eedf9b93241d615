/*
 * At start, places the background and body at the world origin. It stretches the background to
 * fill the screen on both axes and scales the body uniformly so its height matches the screen
 * height. Sizes are measured by projecting each sprite's world bounds through the main camera into
 * screen pixels.
 */
using UnityEngine;

public class SceneBuilder : MonoBehaviour {
	public GameObject back;
	public GameObject body;					
	
	void Start () {
		Vector3 position = new Vector3 ();
		position.x = 0;
		position.y = 0;
		position.z = 0;
		back.transform.position = position; 
		position = new Vector3 ();
		Vector3 scale = new Vector3 ();
		Rect bounds = new Rect ();		
		
				
		
		
		//НОВЫЙ ФОН
		float height = Screen.height;
		float width = Screen.width;		
		bounds = BoundsToScreenRect (back.GetComponent<SpriteRenderer> ().bounds);
		scale.x = width / bounds.width;
		scale.y = height / bounds.height;
		scale.z = 0;		
		back.transform.localScale = scale;
		
		
		
		//НОВОЕ ТЕЛО
		scale = new Vector3 ();
		height = Screen.height * 1f;
		bounds = BoundsToScreenRect (body.GetComponent<SpriteRenderer> ().bounds);
		scale.y= height / bounds.height;
		scale.x = scale.y;		
		scale.z = 0;		
		body.transform.localScale = scale;
		
		//ПОЗИЦИЯ ТЕЛА
		position.x = 0;
		position.y = 0;
		position.z = 0;
		body.transform.position = position;
		

	}
	
	public Rect BoundsToScreenRect(Bounds bounds)
	{
		Vector3 cameraBoundsMin = Camera.main.WorldToScreenPoint( new Vector3(bounds.min.x, bounds.max.y, 0.0f) );
		Vector3 cameraBoundsMax = Camera.main.WorldToScreenPoint( new Vector3(bounds.max.x, bounds.min.y, 0.0f) );
		// Returns a rect with a top-left origin. Its y is flipped against the screen height, and
		// its height is the top minus the bottom in pixels.
		return new Rect(cameraBoundsMin.x, Screen.height - cameraBoundsMin.y, cameraBoundsMax.x - cameraBoundsMin.x, cameraBoundsMin.y - cameraBoundsMax.y);
	}
}
