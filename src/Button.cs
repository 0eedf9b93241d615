/*
 * Places this UI button in a bottom row of four and cycles the sprite on the scene object named by
 * resourceName through Resources entries named resourceName plus a number. When the next number is
 * absent it wraps back to 1. Every frame that object copies the body's position and scale, so the
 * clothing follows the body.
 */
using UnityEngine;

public class Button : MonoBehaviour {
	private Sprite sprite;
	public float buttonHeight = 80;
	public float buttonWight = 80;
	public int order = 1;
	public string resourceName = "hair";
	private int counter = 1;
	private GameObject body, item;

	void Start () {		
		RectTransform btn = gameObject.GetComponent<RectTransform> ();

		float distance = (Screen.width - buttonWight*4) / 5; //расстояние между кнопками и от границ экрана до кнопок
		Vector3 position = new Vector3 (0, 0, 0);
		// The four buttons share the leftover width as five equal gaps. Example: with a screen
		// width of 800, a button width of 80 and order 2, distance is 96 and x = 192 + 80 + 40 =
		// 312.
		position.x = distance * order + (order - 1) * buttonWight + buttonWight / 2; //позиция по иксу
		position.y = distance + buttonHeight/2;									     //позиция по игреку
		btn.position = position;

		sprite = GameObject.Find(resourceName).GetComponent<SpriteRenderer>().sprite;
		body = GameObject.Find ("body");		
		item = GameObject.Find (resourceName);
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
