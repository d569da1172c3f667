using UnityEngine;

public enum SOUND_CLIP
{
	SD_PLAY_BG,
	SD_WIN,
	SD_ACCL
}

public static class SoundManager
{
	// The music playing now; null before any is chosen.
	public static SOUND_CLIP? currentMusicClip;
}

/// <summary>
/// Kept across scene loads. Plays the click and effect sounds, switches the music and stops the
/// sounds that play on an object.
/// </summary>
public class SoundHandler : MonoBehaviour
{
	private static SoundHandler _instance = null;

	public static SoundHandler Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(SoundHandler)) as SoundHandler;
			}
			return _instance;
		}
	}

	// The jet ski of the scene now loaded; null once it is gone.
	public Transform JetSkiTransform
	{
		get { return JetSkiHandler.Instance ? JetSkiHandler.Instance.transform : null; }
	}

	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}

	public void playSound(float n)
	{
		Debug.Log("Sound::" + n);
	}

	public void RequesttoReplaceMusic(SOUND_CLIP clip, int n)
	{
		Debug.Log("Music::" + clip);
		SoundManager.currentMusicClip = clip;
	}

	public void RequestToSoundStop(SOUND_CLIP clip, Transform _transform)
	{
		AudioSource source = _transform ? _transform.GetComponent<AudioSource>() : null;
		if (source && source.clip && source.clip.name == clip.ToString())
		{
			Debug.Log("Sound stopped::" + clip);
			source.Stop();
		}
	}
}
