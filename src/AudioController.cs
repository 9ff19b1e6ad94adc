using UnityEngine;

public static class AudioController
{
    /// <summary>
    /// Three makes the sound 3D, Loop loops it and Unscale keeps it playing while paused. The object
    /// is destroyed after lifeTime seconds, or after the clip's length when lifeTime is below zero.
    /// </summary>
    public static void PlaySoundAtPosition(AudioClip clip, Vector3 position, AudioPlayProperties properties, float volume, float lifeTime)
    {
        GameObject go = new GameObject(clip.name, typeof(AudioSource));
        go.transform.position = position;
        AudioSource source = go.GetComponent<AudioSource>();
        source.clip = clip;
        source.volume = volume;
        source.spatialBlend = (properties & AudioPlayProperties.Three) != 0 ? 1f : 0f;
        source.loop = (properties & AudioPlayProperties.Loop) != 0;
        source.ignoreListenerPause = (properties & AudioPlayProperties.Unscale) != 0;
        source.Play();
        Object.Destroy(go, lifeTime < 0 ? clip.length : lifeTime);
    }

    /// <summary>
    /// Pauses or resumes every sound not marked Unscale.
    /// </summary>
    public static void Pause(bool state)
    {
        AudioListener.pause = state;
    }
}
