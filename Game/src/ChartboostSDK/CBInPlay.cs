using System;
using UnityEngine;

namespace ChartboostSDK
{
    /// <summary>
    /// One in-play ad with its linked app's icon, name and native identifier.
    /// </summary>
    public class CBInPlay
    {
        /// <summary>
        /// The icon of the app this ad is linked to.
        /// </summary>
        public Texture2D appIcon;

        /// <summary>
        /// The name of the app this ad is linked to.
        /// </summary>
        public string appName;

        /// <summary>
        /// The unique identifier for this inPlay object.
        /// </summary>
        private IntPtr inPlayUniqueId;

        public void show()
        {
        }

        public void click()
        {
        }

        ~CBInPlay()
        {
        }
    }
}
