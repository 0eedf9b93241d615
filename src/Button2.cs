/*
 * Does the same clothing cycling as Button, but leaves the button's position alone. Start finds
 * the body and the object named resourceName. Update keeps that object on the body's position and
 * scale. next loads resourceName plus the next counter from Resources and wraps to 1 when that
 * sprite is absent.
 */
using UnityEngine;

public class Button2 : MonoBehaviour {
	private Sprite sprite;
	public float buttonHeight = 80;
	public float buttonWight = 80;
	public int order = 1;
	public string resourceName = "hair";
	private int counter = 1;
	private GameObject body, item;

	void Start () {		
		RectTransform btn = gameObject.GetComponent<RectTransform> ();

		sprite = GameObject.Find(resourceName).GetComponent<SpriteRenderer>().sprite;
		body        = GameObject.Find ("body");
		item        = GameObject.Find (resourceName);
	}
	
	void Update () {
		item.transform.localScale = body.transform.localScale;
		item.transform.position = body.transform.position;
	}

	public void next() {
		counter = counter + 1; //счетчик - следующая одежда
		string nameOfSprite = resourceName + counter.ToString();
		Object resource = Resources.Load<Sprite> (nameOfSprite);

		Sprite clothing;

		// The counter starts at 1, so the first call looks for "hair2". If that sprite is missing,
		// the counter resets and "hair1" is loaded instead.
		if (resource == null) {
			counter = 1; //если спрайт пуст, переходим к первой картинке
			nameOfSprite = resourceName + counter.ToString();
			resource = Resources.Load<Sprite> (nameOfSprite);

			clothing = Instantiate (resource, body.transform.position, Quaternion.identity) as Sprite;
		}else{			
			clothing = Instantiate(resource, body.transform.position, Quaternion.identity) as Sprite;
		}

		item.GetComponent<SpriteRenderer> ().sprite = clothing; //присваиваеv одежду на тело
	}
}
