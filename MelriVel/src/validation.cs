/*
 * Defines an exception carrying a message, and the commit contract that the undo wrappers
 * implement.
 */
using System;

namespace MelriVel
{
    public class ValidationException : Exception
    {
        public ValidationException(string description)
            : base(description)
        {
        }
    }

    public interface ICommitable
    {
        void Commit();
    }
}
