/*
 * Holds the user's sound, player and user settings in one instance made on first use. The
 * constructor reads them from PlayerPrefs once. The properties may then be changed freely, and
 * nothing is written back until SaveUserConfig is called.
 */
using UnityEngine;

namespace norroliaClient
{
    /// <summary>
    /// The user's options, loaded from and saved to PlayerPrefs.
    /// </summary>
    public class UserOptions
    {
        public static UserOptions Singleton
        {
            get
            {
                if (s_singleton == null)
                    s_singleton = new UserOptions();
                return s_singleton;
            }
        }

        private UserOptions()
        {
            // A missing key reads as 0, so sound starts unmuted unless a 1 was stored, and
            // PlayerId starts as 0.
            MuteSound = PlayerPrefs.GetInt("MuteSound") == 1;
            PlayerId = PlayerPrefs.GetInt("PlayerId");
            UserId = PlayerPrefs.GetString("UserId");
        }

        public bool MuteSound { get; set; }

        public int PlayerId { get; set; }

        public string UserId { get; set; }

        public void SaveUserConfig()
        {
            PlayerPrefs.SetInt("MuteSound", MuteSound ? 1 : 0);
            PlayerPrefs.SetInt("PlayerId", PlayerId);
            PlayerPrefs.SetString("UserId", UserId);
            PlayerPrefs.Save();
        }

        private static UserOptions s_singleton;
    }
}
