/*
 * Carries one string to event handlers, given at construction or assigned later through Value.
 */
using System;

namespace ImagePicker
{
    public class StringEventArgs : EventArgs
    {
        private string _value;

        /// <summary>
        /// Value stays null until it is set.
        /// </summary>
        public StringEventArgs()
        {
        }

        public StringEventArgs(string value)
        {
            Value = value;
        }

        public string Value { 
            get => _value; 
            set => _value = value; 
        }
    }
}
