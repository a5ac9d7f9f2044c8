/*
 * Splash delay: Start runs a coroutine that waits 5 seconds and then loads scene index 1.
 */
using UnityEngine;
using System.Collections;

public class LoadLevel : MonoBehaviour {

		public LoadLevel () {
		}
		void Awake () {
		}
		// Use this for initialization
		void Start () {
						StartCoroutine( WaitAndLoad(5.0f) );	
				}

		private IEnumerator WaitAndLoad(float waitTime) {
						yield return new WaitForSeconds(waitTime);
						Application.LoadLevel(1);
				}
}
