using UnityEngine;

/// <summary>
/// Drags this object while the first touch began on its collider, with the hit test filtered by
/// layermask. During the drag it is scaled to (x, y) and sends MessageRecieved1 to listener every
/// frame. On release it restores position and scale.
/// </summary>
public class ItemDraging : MonoBehaviour
{
		public GameObject listener;
		private bool detected;
		private Vector2 offset;
		private Vector3 initialPosition;
		private bool insideCollider;
		public float x, y;
		private Vector3 initialScale;

		public LayerMask layermask;

		void Awake ()
		{
				// These are captured in Awake so the release branch can restore the placed
				// position and scale.
				initialPosition = transform.position;
				initialScale = transform.localScale;
		}

		void Start ()
		{

		}

		void Update ()
		{

				if (Utility.isTouched ()) {

						if (Utility.getTouched_Phase2D(0) == TouchPhase.Began) {
							
							if (collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2(), layermask) && !insideCollider && !detected) {
									transform.localScale = new Vector3 (x, y, 1);	
									detected = true;
									insideCollider = true;
									offset = new Vector2 (transform.position.x - Utility.getPositionVector2().x, transform.position.y - Utility.getPositionVector2().y);
								}
					}
					if (detected) {
							transform.position = new Vector3 (Utility.getPositionVector2().x + offset.x, Utility.getPositionVector2().y + offset.y, transform.position.z);
							// This is sent on every frame of the drag, not only when the touch
							// moves.
							listener.SendMessage ("MessageRecieved1");
					}
					if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected) {
							detected = false;
							insideCollider = false;
							transform.position = initialPosition;
							transform.localScale = initialScale;
					}
			}
	}
}
