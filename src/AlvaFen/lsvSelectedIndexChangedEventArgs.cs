using System;

namespace AlvaFen
{
    /// <summary>
    /// Event data for a selection change in ObEyListView; it carries nothing, and a handler reads
    /// the selection with GetSelectLsvCollection.
    /// </summary>
    public class lsvSelectedIndexChangedEventArgs : EventArgs
    {
    }
}
