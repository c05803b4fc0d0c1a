/*
 * Schedules the audio source to start one second ahead on the DSP clock and derives seconds per
 * beat from BPM.
 */
using UnityEngine;

public class playerScript : MonoBehaviour
{
    public float BPM = 120f;
    public AudioClip audioClip;
    public AudioSource audioSource;
    public float dspSongTime;
    public float secPerBeat;

    void Start()
    {   
        // At the default 120 BPM, 60/120 gives 0.5 seconds.
        secPerBeat = 60f/BPM;
        dspSongTime = (float)AudioSettings.dspTime + 1f;
        audioSource.PlayScheduled(dspSongTime);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
