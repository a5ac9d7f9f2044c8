/*
 * Start copies the Inspector clip array into a static list, so the static playClip and stopSound
 * can be called from anywhere afterwards. playClip does nothing while music is off.
 */
using UnityEngine;
using System.Collections.Generic;
public class soundHandLer : MonoBehaviour {

		public AudioClip[] sound;
		private static List <AudioClip> _sound;
		private static AudioSource source;
		// Use this for initialization
		void Start () {
		_sound = new List<AudioClip> ();
		source = GetComponent<AudioSource> ();
			foreach(AudioClip a in sound)
			{
				_sound.Add(a) ;
			}
		}
		
		// Update is called once per frame
		void Update () {
		}
		
		public static void playClip(int index ,bool isLoop = true)
		{
		if (AppController.isMusic) {
						// An index outside the list throws. When isLoop is not given, looping is
						// on.
						source.clip = _sound [index];
						if (isLoop) {
								source.loop = true;
						} else {
								source.loop = false;
						}
			source.audio.Play ();
				}
		}
		public static void stopSound()
		{
		source.audio.Stop ();
		}
}
