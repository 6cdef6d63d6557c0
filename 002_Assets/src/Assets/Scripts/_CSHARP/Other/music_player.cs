/*
 * Plays music across scenes. Awake keeps the object alive through scene loads and starts
 * FreqInvoke, which reads the scene name and the mission and pause flags in Stuff to choose the
 * clip, loop mode and volume. The war map and the tutorial use warmap_song, and the seven listed
 * battle levels draw random clips from game_songs at half the music volume. Checks later in each
 * poll see the clip changes made by earlier ones.
 */
using System;
using UnityEngine;

[Serializable]
public class music_player : MonoBehaviour
{
    public AudioClip[] game_songs;

    public int select;

    public int last_song_selected;

    public AudioClip warmap_song;

    public AudioClip mission_complete_song;

    public AudioClip battle_sounds;

    public bool end_mission;

    public bool tutorial_checked;

    public music_player()
    {
        game_songs = new AudioClip[2];
    }

    public virtual void Awake()
    {
        UnityEngine.Object.DontDestroyOnLoad(this);
        // First poll after 0.1 s, then every 0.33 s, so a scene change is noticed within about a
        // third of a second.
        InvokeRepeating("FreqInvoke", 0.10f, 0.33f);
    }

    public virtual void FreqInvoke()
    {
        if (
            Stuff.mission_complete 
            || Stuff.mission_failed
        )
        {
            if (
                audio.clip != mission_complete_song
                && audio.clip != warmap_song
            )
            {
                if (!end_mission)
                {
                    end_mission = true;
                }
            }
        }
        if (
            Application.loadedLevelName == "war_map" 
            && Stuff.exit_mission
        )
        {
            // Clearing the flag means this restart happens once per mission exit, even if the war
            // map song is already playing.
            Stuff.exit_mission = false;
            audio.Stop();
            audio.loop = true;
            audio.volume = Stuff.volume_music;
            audio.clip = warmap_song;
            audio.Play();
        }
        if (
            Application.loadedLevelName == "war_map"
            && !audio.isPlaying
        )
        {
            // Whenever the war map is silent, for example after the unlooped mission-complete song
            // ends, the war map song restarts and the mission-complete flag is cleared.
            Stuff.mission_complete = false;
            end_mission = false;
            audio.loop = true;
            audio.volume = Stuff.volume_music;
            audio.clip = warmap_song;
            audio.Play();
        }
        if (Application.loadedLevelName == "mission_end")
        {
            if (
                audio.clip != warmap_song
                || !audio.isPlaying
            )
            {
                // After this switch the clip is warmap_song and playing, so the branch stops
                // firing.
                if (Stuff.mission_failed)
                {
                    end_mission = false;
                    audio.Stop();
                    audio.volume = Stuff.volume_music;
                    audio.clip = warmap_song;
                    audio.Play();
                }
            }
        }
        if (
            audio.clip == warmap_song 
            || audio.clip == mission_complete_song
        )
        {
            if (
                !Stuff.mission_complete 
                && !Stuff.mission_failed
                && !Stuff.paused
            )
            {
                string level_name = Application.loadedLevelName;
                // A battle level still holding the war map or mission-complete clip gets a random
                // battle song.
                if (
                    level_name == "level_sewer_A"
                    || level_name == "level_factory_B"
                    || level_name == "level_factory_C" 
                    || level_name == "level_highway_A" 
                    || level_name == "level_camp_A" 
                    || level_name == "level_city_street_A" 
                    || level_name == "level_lab_A"
                )
                {
                    audio.Stop();
                    // Rerolls until the pick differs from the last one. Random.Range excludes its
                    // upper bound, so with 2 songs and a last pick of 1 it loops until it draws 0.
                    // With fewer than 2 songs the first pick is kept; at least one song is needed.
                    while (true)
                    {
                        select = UnityEngine.Random.Range(0, game_songs.Length);
                        if (select != last_song_selected || game_songs.Length < 2)
                        {
                            break;
                        }
                    }
                    last_song_selected = select;
                    audio.clip = game_songs[select];
                    audio.volume = Stuff.volume_music * 0.5f;
                    audio.Play();
                }
            }
        }
        if (
            !audio.isPlaying
            && !Stuff.mission_complete 
            && !Stuff.mission_failed
            && !Stuff.paused
        )
        {
            string level_name = Application.loadedLevelName;
            if (
                level_name == "level_sewer_A"
                || level_name == "level_factory_B"
                || level_name == "level_factory_C" 
                || level_name == "level_highway_A" 
                || level_name == "level_camp_A" 
                || level_name == "level_city_street_A" 
                || level_name == "level_lab_A"
            )
            {
                audio.Stop();
                // Replays the last pick without a new roll. Loop is not set, so it keeps the
                // previous clip's setting.
                audio.clip = game_songs[select];
                audio.volume = Stuff.volume_music * 0.5f;
                audio.Play();
            }
        }
        if (
            Application.loadedLevelName == "tutorial"
            && !Stuff.paused
        )
        {
            // The tutorial uses a fixed volume of 0.5 and ignores Stuff.volume_music.
            if (audio.volume != 0.5f)
            {
                audio.volume = 0.5f;
            }
            if (!audio.isPlaying)
            {
                audio.loop = true;
                audio.clip = warmap_song;
                audio.Play();
            }
        }
    }

    public virtual void PlayMissionComplete()
    {
        audio.Stop();
        audio.clip = mission_complete_song;
        audio.volume = Stuff.volume_music;
        // Unlooped, so when it ends on the war map the silent-war-map check restarts warmap_song.
        audio.loop = false;
        audio.Play();
    }

    public virtual void PlayMissionFailed()
    {
        audio.Stop();
        audio.volume = Stuff.volume_music;
        audio.clip = warmap_song;
        audio.Play();
    }
}
