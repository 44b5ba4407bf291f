/*
 * Event data carrying one flag that tells handlers whether the placeholder is now active.
 */
using System;

namespace ValneTec.UserCtrl
{
    //调整event的参数类
    public class PlaceholderActiveChangedEventArgs : EventArgs
    {
        public PlaceholderActiveChangedEventArgs(bool isActive)
        {
            this.IsActive = isActive;
        }

        public bool IsActive { get; private set; }
    }
}
