// Stand-in for DOTween's DOTweenAnimation component (outside code that can't be had here): nothing is
// animated; it keeps which way it was last played, so a host can see which tween a handler ran.
using UnityEngine;

namespace DG.Tweening
{
    public class DOTweenAnimation : MonoBehaviour
    {
        /// <summary>"DORestart" or "DOPlayBackwards", the way it was last played; null until played.</summary>
        public string lastPlayed;

        public void DORestart(bool fromHere = false)
        {
            lastPlayed = "DORestart";
        }

        public void DOPlayBackwards()
        {
            lastPlayed = "DOPlayBackwards";
        }
    }
}
