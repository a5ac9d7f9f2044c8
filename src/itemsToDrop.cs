/*
 * Polls each frame to drag a clutter item into the bin. Once the shared count is above 8, touching
 * the hand snaps the item to the hand and parents it there. It also sets dropableItemPicked so no
 * other item is grabbed. Touching the bin reparents the item to the bin. When the end phase flag
 * is set, an item still in the hand returns to its start. An item in the bin is hidden once the
 * bin is at x 5.86 or beyond.
 */
using UnityEngine;

public class itemsToDrop : MonoBehaviour {

	public GameObject hand,dustBin,bigListMark,smallListMark;
	public Sprite gripedhand,normalhand;
	public static bool dropableItem = false;
	Vector3 initialPosition;
	Transform handTransform;
	Vector3 initialPositionHand;
	Transform dustBinTransform;
	bool insideHandGrip;
	bool insidebasket;
	SpriteRenderer handSprite;

	// Use this for initialization
	void Start () {
		initialPosition = transform.position;
		initialPositionHand = hand.transform.position;
		handSprite = hand.GetComponent<SpriteRenderer> ();
		handTransform = hand.transform;
		dustBinTransform = dustBin.transform;
	}
	
	// Update is called once per frame
	void Update () {
		if(AppController.count ==14)
		{
			bigListMark.SetActive(true);
			smallListMark.SetActive(true);
		}


		if (gameObject.collider2D.bounds.Intersects(hand.collider2D.bounds) && !AppController.dropableItemPicked && AppController.count >8) {
			handSprite.sprite =	gripedhand;
			transform.position = hand.transform.position;
			gameObject.transform.localScale = new Vector3(1.4f,1.4f,1.4f);
			gameObject.transform.parent = handTransform;
			insideHandGrip = true;
			AppController.dropableItemPicked = true;	
		}
		if (gameObject.collider2D.bounds.Intersects(dustBin.collider2D.bounds)) {
			 transform.position = dustBin.transform.position;
			handSprite.sprite= normalhand;
			hand.collider2D.enabled = false; 
			gameObject.transform.localScale = new Vector3(0.6f,0.6f,0.6f);
			gameObject.transform.parent = dustBinTransform;
			insidebasket = true;
		}
		
		// This path runs when the item is released before reaching the bin. It detaches the item,
		// clears the shared flag, and puts both hand and item back at their Start positions.
		if (AppController.dropableEndPhase && insideHandGrip && !insidebasket) {
			gameObject.transform.parent = null ;
			insideHandGrip = false;
			AppController.dropableItemPicked = false;
			handSprite.sprite =	normalhand;
			gameObject.transform.localScale = new Vector3(1f,1f,1f);
			hand.transform.position = initialPositionHand;
			transform.position = initialPosition;
		}
		else{
			if(AppController.dropableEndPhase && insidebasket ){
				if(dustBin.transform.position.x >= (5.86f))
				{
				gameObject.transform.parent = null ;
				gameObject.SetActive(false);
				AppController.dropableItemPicked = false;
				hand.collider2D.enabled = true;
				}
			}
		}
	}
}
