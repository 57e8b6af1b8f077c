/*
 * Rewraps an exception, copying only its message and not the exception itself.
 */
using System;

namespace MS.Programs.Exceptions
{
    public class SettingsException : Exception
    {
        public SettingsException(Exception ex) : base(ex.Message)
        {

        }
    }
}
