/*
 * Awake publishes the instance as obj; PlaySource1Clip sets clips[clip] on source1 and plays it
 * after delay seconds.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	private void Awake()
	{
		SoundManager.obj = this;
	}

	public void PlaySource1Clip(int clip, float delay)
	{
		this.source1.clip = this.clips[clip];
		this.source1.PlayDelayed(delay);
	}

	public static SoundManager obj;

	public AudioSource source1;

	public AudioClip[] clips;
}
