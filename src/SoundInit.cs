/*
 * Starts looping background music at 0.8 volume on an object kept across scene loads. It runs only
 * when music is on and AudioBegin is false, and setting the flag stops later copies from starting
 * a second track.
 */
using UnityEngine;

public class SoundInit : MonoBehaviour {
	
	public static bool AudioBegin = false;
	public AudioClip SoundClip;
	private AudioSource SoundSource;
	
	
	void Awake () {
		if(AppController.isMusic && !AudioBegin)
		{		
			DontDestroyOnLoad(gameObject);
			SoundSource = gameObject.AddComponent<AudioSource>();
			SoundSource.loop = true;
			SoundSource.clip = SoundClip;
			SoundSource.volume = 0.8f;
			SoundSource.Play();
			AudioBegin =true;
		}
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
