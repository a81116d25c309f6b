/*
 * Plays a one-shot clip from this object's audio source when it hits an object tagged frontwall,
 * table, Explosion_can, extra, grill or window, choosing the clip by tag. No clip plays while the
 * sound setting is off.
 */
using UnityEngine;

public class soundrelatedwithball : MonoBehaviour {
	public AudioClip SoundTable;
	public AudioClip SoundWall;
	public AudioClip SoundMirror;
	private bool is_sound_on;
	public AudioClip Sound_Explosion;
	public AudioClip Sound_bonus;
	public AudioClip Sound_grill;
	public AudioClip Sound_window;
	public void Start () {
		// A missing "sound" key reads as 0, so collisions stay silent until the key is saved as
		// nonzero.
		if(PlayerPrefs.GetInt("sound")==0)
		{
			is_sound_on=false;
		}
		else
		{
			is_sound_on=true;
		}
	}

	public void Update () {

	}

	public void OnCollisionEnter(Collision col)
   {
    	if(col.transform.tag=="frontwall")
    	{
    		if(is_sound_on)
    	GetComponent<AudioSource>().PlayOneShot(SoundWall);

    	}
    	if(col.transform.tag=="table")
    	{
    		
    		if(is_sound_on)
    		GetComponent<AudioSource>().PlayOneShot(SoundTable);
    		
    	}
    	
    	if(col.transform.tag=="Explosion_can")
    	{
    		if(is_sound_on)
    		GetComponent<AudioSource>().PlayOneShot(Sound_Explosion);
    	}
    	if(col.transform.tag=="extra")
    	{
    	  if(is_sound_on)
    		GetComponent<AudioSource>().PlayOneShot(Sound_bonus);
    	}
    	if(col.transform.tag=="grill")
    	{
    		if(is_sound_on)
    		GetComponent<AudioSource>().PlayOneShot(Sound_grill);
    	}
    	if(col.transform.tag=="window")
    	{
    		if(is_sound_on)
    		GetComponent<AudioSource>().PlayOneShot(Sound_window);
    	}
    	
    }
}
