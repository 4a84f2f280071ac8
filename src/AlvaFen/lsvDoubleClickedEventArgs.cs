using System;
using System.Collections.Generic;

namespace AlvaFen
{
    /// <summary>
    /// Event data for a double click in ObEyListView: the rows selected at the time.
    /// </summary>
    public class lsvDoubleClickedEventArgs : EventArgs
    {
        #region Private Attribute

        /// <summary>
        /// The selected rows
        /// </summary>
        private List<ObEyListView.ListViewSelect> _selectLsvCollection;
        #endregion

        #region Public Property

        /// <summary>
        /// The selected rows
        /// </summary>
        public List<ObEyListView.ListViewSelect> SelectLsvCollection
        {
            get { return _selectLsvCollection; }
            set { _selectLsvCollection = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Stores the selected rows as given.
        /// </summary>
        public lsvDoubleClickedEventArgs(List<ObEyListView.ListViewSelect> selectLsvCollection)
        {
            _selectLsvCollection = selectLsvCollection;
        }
        #endregion
    }
}
