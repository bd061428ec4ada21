using UnityEngine;

public class SoundManager : SingeltonBase<SoundManager>
{
    public AudioSource runSoundSource;
    public AudioSource effectsSource;

    public override void Awake()
    {
        base.Awake();
        runSoundSource = gameObject.AddComponent<AudioSource>();
        effectsSource = gameObject.AddComponent<AudioSource>();
    }

    /// <summary>
    /// Plays the state's clip from Resources/Sounds once on the effects source.
    /// </summary>
    public void PlaySound(GameManager.SoundState state)
    {
        effectsSource.PlayOneShot((AudioClip)Resources.Load("Sounds/" + state));
    }

    public void stopRunSound()
    {
        runSoundSource.Stop();
    }
}
