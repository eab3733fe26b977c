/*
 * Plays one clip at the set volume whenever anything enters this trigger.
 */
using UnityEngine;

public class PlayAudio : MonoBehaviour {
	public AudioClip sd1;
	public float volume;
	private AudioSource audioSource;
	void OnTriggerEnter(){
		audioSource=GetComponent<AudioSource>();
		audioSource.PlayOneShot (sd1, volume);
	}
	}
