/*
 * Plays game sounds through two AudioSources: source carries click, horn, result and effect clips,
 * and source1 is the background music that gets stopped. The one-shot methods layer clips over
 * whatever source is playing. Collision, drill and cutter instead assign source.clip and then call
 * Play or Stop, so starting one replaces the others. Their Stop methods halt the source whichever
 * of those clips was named.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
	
	public AudioSource source;
	public AudioSource source1;
	public AudioClip buttonClip,horn,gameoverclip,gamecompleteclip,collision,carbreak, BlastSound, drillSound, cuttersound, firesound;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void BlastSoundPlay()
	{
		source.PlayOneShot(BlastSound);

	}

	public void hornSound()
	{
		Debug.Log ("horn sound play");

		source.PlayOneShot (horn);
	}

	public void playClickSound(){
		
		source.PlayOneShot (buttonClip);
		
	}

	public void playGameOverClip(){
		
		source.PlayOneShot (gameoverclip);
		
	}
	
	public void playGameCompClip(){
		
		source.PlayOneShot (gamecompleteclip);
		
	}

	public void playCollision(){

		Debug.Log ("on play sound");

		source.clip = collision;

		source.Play ();
	}

	public void stopbackgroundmusic()
	{

		source1.Stop ();
	}
	
	public void StopCollisionSound(){
		
		Debug.Log ("on stop sound");
		
		source.clip = collision;
		
		source.Stop ();
		
	}

	public void playCarBreak(){

		source.PlayOneShot (carbreak);

	}

	public void drillSoundPlay(){
		
		source.clip = drillSound;
		
		source.Play ();
		
	}

	public void cutterSoundPlay(){
		
		source.clip = cuttersound;
		
		source.Play ();
		
	}

	public void drillSoundStop(){
		
		source.clip = drillSound;
		
		source.Stop ();
		
	}

	public void cutterSoundStop(){
		
		source.clip = cuttersound;
		
		source.Stop ();
		
	}

	public void FireSound(){

		source.PlayOneShot (firesound);
		
	}
}
