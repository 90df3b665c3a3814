using System;

namespace Licensing
{
    /// <summary>
    /// Event data of ShapeEventHandler.
    /// </summary>
    internal class FailureEventArgs : EventArgs
    {
    }
}
