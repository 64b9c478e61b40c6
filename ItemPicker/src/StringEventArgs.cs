/*
 * Carries one string with an event; the string can be set when the object is created or changed
 * later through a read-write property.
 */
using System;
namespace ItemPicker
{
    public class StringEventArgs : EventArgs
    {
        #region Data Members

        string m_value;

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves Value null until it is assigned.
        /// </summary>
        public StringEventArgs()
        {
        }

        public StringEventArgs(string value)
        {

            Value = value;
        }

        #endregion

        #region Properties

        public string Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        #endregion
    }
}
