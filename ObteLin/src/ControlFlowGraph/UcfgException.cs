/*
 * A sealed exception that adds no state of its own, only the standard constructors, including one
 * for serialization.
 */
using System;
using System.Runtime.Serialization;

namespace ObteLin.ControlFlowGraph
{
    [Serializable]
    public sealed class UcfgException : Exception
    {
        public UcfgException() { }
        public UcfgException(string message) : base(message) { }
        public UcfgException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// The serializer calls this constructor through reflection when it rebuilds the exception,
        /// so it can stay private on a sealed class.
        /// </summary>
        private UcfgException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
