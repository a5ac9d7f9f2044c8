/*
 * Each frame, sets this camera's viewport to a small rectangle centred on its own position. The
 * position is mapped from a 7.2 by 12.8 world area to 0..1 viewport units.
 */
using UnityEngine;

public class CameraZoom : MonoBehaviour {

		 float VIEWPORT_HEIGHT  = 0.08f;
		 float VIEWPORT_WIDTH = 0.169f;
		 float WORLD_WIDTH = 7.2f;
		 float WORLD_HEIGHT = 12.8f;
		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
			// For example, x = 0 gives 0.5 − 0.0845 = 0.4155, so the 0.169-wide rect is centred.
			float x= (transform.position.x + WORLD_WIDTH/2)/WORLD_WIDTH - VIEWPORT_WIDTH/2;
			float y = (transform.position.y + WORLD_HEIGHT/2) / WORLD_HEIGHT -VIEWPORT_HEIGHT/2;
			camera.rect = new Rect(x,y,VIEWPORT_WIDTH, VIEWPORT_HEIGHT);
	}
}
