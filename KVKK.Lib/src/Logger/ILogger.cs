/*
 * Logging contract with one informational method and three error overloads taking a message, an
 * exception, or both.
 */
using System;

namespace KVKK.Lib.Logger
{
    public interface ILogger
    {
        void Info(string message);

        void Error(string message);

        void Error(string message, Exception exception);

        void Error(Exception exception);
    }
}
