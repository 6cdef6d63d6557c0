/*
 * Plays random enemy voice lines on this object's AudioSource, picking from two attack, two hurt
 * and two death clips according to the mode string passed to PlayVoice.
 */
using UnityEngine;

[System.Serializable]
public class enemy_voice : MonoBehaviour
{
	public AudioClip[] audio_attack = new AudioClip[2];
	public AudioClip[] audio_hurt = new AudioClip[2];
	public AudioClip[] audio_die = new AudioClip[2];
    public int can_speak;

	void Start()
	{
		// Each enemy gets its own pitch between 0.8 and 1.2, so voices differ.
		audio.pitch = Random.Range (0.8f, 1.2f);
	}

    void PlayVoice(string mode)
    {
        if(mode == "die")
        {
            audio.Stop();
            audio.clip = audio_die[Random.Range(0, 2)];
            audio.Play();
        }
        else
        {
            // Integer Range(0,2) yields 0 or 1, so attack and hurt lines play about half the time.
            // An attack line waits until the source is silent, while a hurt line interrupts it.
            can_speak = Random.Range(0, 2);

            if (can_speak == 0 && !Stuff.mission_complete && !Stuff.mission_failed)
            {
                if(mode == "attack" && !audio.isPlaying)
                {
                    audio.clip = audio_attack[Random.Range(0, 2)];
                    audio.Play();
                }
                else if(mode == "hurt")
                {
                    audio.Stop();
                    audio.clip = audio_hurt[Random.Range(0, 2)];
                    audio.Play();
                }
            }
        }
    }
}
