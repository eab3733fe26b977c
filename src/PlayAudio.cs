using UnityEngine;

public class PlayAudio : MonoBehaviour {
	public AudioClip sd1;
	public float volume;
	private AudioSource audio1;
	void OnTriggerEnter(){
		// Needs an AudioSource on this object, or PlayOneShot throws.
		audio1=GetComponent<AudioSource>();
		audio1.PlayOneShot (sd1, volume);
	}
	}
