using UnityEngine;

public class AudioCtrl : MonoBehaviour
{
    public static AudioCtrl Instance;

    /// <summary>
    /// One clip per AudioType, in its order.
    /// </summary>
    public AudioClip[] sfxClips;

    void Awake()
    {
        Instance = this;
    }

    public void PlaySfx(AudioType type)
    {
        GetComponent<AudioSource>().PlayOneShot(sfxClips[(int)type]);
    }
}
