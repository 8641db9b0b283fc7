using Common;
using UnityEngine;

namespace norroliaClient.Audio
{
    /// <summary>
    /// Plays the sounds under Sound/ unless muted. Muting starts from the saved option.
    /// </summary>
    public class AudioManager : Singleton<AudioManager>
    {
        public AudioManager()
        {
            IsMuted = UserOptions.Singleton.MuteSound;
        }

        public bool IsMuted { get; set; }

        public void Play(string name)
        {
            if (IsMuted)
                return;
            AudioClip clip = Resources.Load("Sound/" + name) as AudioClip;
            if (clip != null)
                AudioSource.PlayClipAtPoint(clip, Vector3.zero);
        }
    }
}
