using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the game's sounds and music, kept across scenes. Sound effects play only while the sound
/// option is on and music only while the music option is on; both options are kept in the profile
/// (SaveKey.CONFIG_SOUNDFX_OFF / CONFIG_MUSIC_OFF, 1 = off). Looping sounds are remembered so that a
/// pause can stop them (LoopSounds(false)) and resume them, and turning the sound option off stops
/// them.
/// Stop(source, immediately): immediately stops the sound now; otherwise the current play ends
/// without looping again. Stop(source, false, true, seconds) and FadeOutSource fade it out first.
/// </summary>
public class AudioManager : MonoBehaviour
{
	public static AudioManager instance;

	public AudioSource music;

	// Plays the one-shot clips that have no source of their own (menu clicks, tower shots).
	public AudioSource fx;

	public bool isSoundFX = true;

	public bool isMusic = true;

	public float defaultFadeTime = 0.5f;

	private List<AudioSource> looping = new List<AudioSource>();

	private List<AudioSource> paused = new List<AudioSource>();

	private Dictionary<AudioSource, float> fading = new Dictionary<AudioSource, float>();

	private void Awake()
	{
		if (instance != null && instance != this)
		{
			Destroy(gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
		if (fx == null)
			fx = gameObject.AddComponent<AudioSource>();
	}

	private void Start()
	{
		if (Profile.instance != null)
		{
			isSoundFX = Profile.instance.RestoreInt(SaveKey.CONFIG_SOUNDFX_OFF) != 1;
			isMusic = Profile.instance.RestoreInt(SaveKey.CONFIG_MUSIC_OFF) != 1;
		}
	}

	private void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}

	public void Play(AudioClip clip)
	{
		Play(fx, clip, false);
	}

	public void Play(AudioSource source)
	{
		Play(source, false, true);
	}

	public void Play(AudioSource source, AudioClip clip)
	{
		Play(source, clip, false);
	}

	public void Play(AudioSource source, AudioClip clip, bool loop)
	{
		if (source == null || clip == null)
			return;
		source.clip = clip;
		Play(source, loop, true);
	}

	/// <summary>Plays the source's own clip; restart plays it from the start even when playing.</summary>
	public void Play(AudioSource source, bool loop, bool restart)
	{
		if (!isSoundFX || source == null || source.clip == null)
			return;
		fading.Remove(source);
		source.volume = 1f;
		source.loop = loop;
		if (loop && !looping.Contains(source))
			looping.Add(source);
		if (restart || !source.isPlaying)
			source.Play();
	}

	public void Stop(AudioSource source)
	{
		Stop(source, true);
	}

	public void Stop(AudioSource source, bool immediately)
	{
		Stop(source, immediately, false, defaultFadeTime);
	}

	public void Stop(AudioSource source, bool immediately, bool fade, float fadeTime)
	{
		if (source == null)
			return;
		looping.Remove(source);
		paused.Remove(source);
		source.loop = false;
		if (fade && fadeTime > 0f && source.isPlaying)
			fading[source] = fadeTime;
		else if (immediately)
			StopNow(source);
	}

	public void FadeOutSource(AudioSource source)
	{
		Stop(source, false, true, defaultFadeTime);
	}

	/// <summary>false stops the looping sounds (pause); true plays them again.</summary>
	public void LoopSounds(bool play)
	{
		if (!play)
		{
			foreach (AudioSource source in looping)
			{
				if (source != null && source.isPlaying)
				{
					source.Stop();
					paused.Add(source);
				}
			}
			return;
		}
		foreach (AudioSource source in paused)
		{
			if (source != null && isSoundFX)
				source.Play();
		}
		paused.Clear();
	}

	public void PlayMusic()
	{
		if (isMusic && music != null)
		{
			music.loop = true;
			if (!music.isPlaying)
				music.Play();
		}
	}

	public void StopMusic()
	{
		if (music != null)
			music.Stop();
	}

	public void TurnOnSoundFX()
	{
		isSoundFX = true;
		SaveOption(SaveKey.CONFIG_SOUNDFX_OFF, false);
	}

	public void TurnOffSoundFX()
	{
		isSoundFX = false;
		SaveOption(SaveKey.CONFIG_SOUNDFX_OFF, true);
		foreach (AudioSource source in looping)
		{
			if (source != null)
				source.Stop();
		}
		looping.Clear();
		paused.Clear();
		if (fx != null)
			fx.Stop();
	}

	public void TurnOnMusic()
	{
		isMusic = true;
		SaveOption(SaveKey.CONFIG_MUSIC_OFF, false);
		PlayMusic();
	}

	public void TurnOffMusic()
	{
		isMusic = false;
		SaveOption(SaveKey.CONFIG_MUSIC_OFF, true);
		StopMusic();
	}

	private void SaveOption(string key, bool off)
	{
		if (Profile.instance != null)
			Profile.instance.Save(key, off ? 1 : 0, true);
	}

	private void StopNow(AudioSource source)
	{
		fading.Remove(source);
		source.Stop();
		source.volume = 1f;
	}

	private void Update()
	{
		if (fading.Count == 0)
			return;
		foreach (AudioSource source in new List<AudioSource>(fading.Keys))
		{
			if (source == null)
			{
				fading.Remove(source);
				continue;
			}
			source.volume -= Time.deltaTime / fading[source];
			if (source.volume <= 0f)
				StopNow(source);
		}
	}
}
