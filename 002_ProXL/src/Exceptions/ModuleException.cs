/*
 * Exception type whose only constructor passes a message to Exception.
 */
using System;

namespace ProXL.Exceptions
{
    internal class ModuleException : Exception
    {
        public ModuleException(String message) : base(message)
        {

        }
    }
}
