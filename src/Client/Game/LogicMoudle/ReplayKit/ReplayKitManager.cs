using System.Collections;
using Client.GameMain;
using Client.UI;
using Common;
using UnityEngine;

namespace Client.Game.LogicMoudle.ReplayKit
{
    /// <summary>
    /// The screen recording of a battle.
    /// </summary>
    public class ReplayKitManager : Singleton<ReplayKitManager>
    {
        public bool IsRecording { get; private set; }

        /// <summary>
        /// Stops the recording and shows the replay dialog a moment later.
        /// </summary>
        public void StopAndDelayShowRecord()
        {
            IsRecording = false;
            GameBehaviour.Instance.StartCoroutine(DelayShowRecord());
        }

        private IEnumerator DelayShowRecord()
        {
            yield return new WaitForSeconds(1f);
            DlgReplayKit.singleton.SetVisible(true);
        }
    }
}
