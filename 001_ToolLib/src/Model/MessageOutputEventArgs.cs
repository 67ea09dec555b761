/*
 * Event data pairing a message with its output type; both are read-only after construction.
 */
using System;

namespace ToolLib.Model
{
    public class MessageOutputEventArgs : EventArgs
    {
        public MessageOutputEventArgs(string message, MessageOutputType type)
        {
            Message = message;
            Type = type;
        }

        public string Message { get; }
        public MessageOutputType Type { get; }
    }
}
