/*
 * Carries one EvleLia.paperType value as event data, set when constructed and readable or
 * replaceable later through PaperType.
 */
using System;

namespace AlvaFen
{
    public class PaperTypeSelectedIndexChangedEventArgs : EventArgs
    {
        #region Private Attribute

        /// <summary>
        /// 紙張類型
        /// </summary>
        private EvleLia.paperType _paperType;
        #endregion

        #region Public Property
       
        /// <summary>
        /// 紙張類型
        /// </summary>
        public EvleLia.paperType PaperType
        {
            get { return _paperType; }
            set { _paperType = value; }
        }
        #endregion

        #region Constructor
        public PaperTypeSelectedIndexChangedEventArgs(EvleLia.paperType paperType)
        {
            // The value is stored as given, with no check, so PaperType returns it unchanged until
            // the setter replaces it.
            _paperType = paperType;
        }
        #endregion
    }
}
