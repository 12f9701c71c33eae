/*
 * Plays the success clip once on the assigned audio source whenever its callback is called; both
 * fields must be set.
 */
using UnityEngine;

public class SoundScript : MonoBehaviour
{
    public AudioSource audioSource;
    public AudioClip successClip;

    public void SuccessSoundCallBack()
    {
        audioSource.PlayOneShot(successClip);
    }
}
