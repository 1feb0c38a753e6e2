/*
 * Wraps an underlying exception with a fixed message saying the level password was not set.
 */
using System;

namespace ALTEVEL.Data.Exceptions
{
    public class PasswordNotSetException : Exception
    {
        public PasswordNotSetException(Exception inner)
            : base("The required level password was not set.", inner)
        {
        }
    }
}
