/*
 * Plays one-shot sounds loaded from Resources by path, through an AudioSource it adds to its own
 * object in Awake.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    AudioSource source;

    void Awake()
    {
        source = gameObject.AddComponent<AudioSource>();
    }

    public void Play(string path)
    {
        source.PlayOneShot(Resources.Load<AudioClip>(path));
    }
}
