using System;

namespace Infragistics.Controls
{
    /// <summary>
    /// Arguments of the start or end of a touch.
    /// </summary>
    public class TapEventArgs : EventArgs
    {
    }
}
