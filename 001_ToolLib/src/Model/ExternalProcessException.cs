/*
 * Exception that carries an external process's exit code; only the constructors set it, and the
 * parameterless one leaves it at 0.
 */
using System;

namespace ToolLib.Model
{
    public class ExternalProcessException : Exception
    {
        public ExternalProcessException()
        {
        }

        public ExternalProcessException(int exitCode, string message) : base(message)
        {
            ExitCode = exitCode;
        }

        public ExternalProcessException(int exitCode, string message, Exception inner) : base(message, inner)
        {
            ExitCode = exitCode;
        }

        public int ExitCode { get; private set; }
    }
}
