/*
 * Derives from Asm6Exception, so a catch for the base type also catches this one. The
 * parameterless form supplies a default message about C library functionality.
 */
using System;
using System.Runtime.Serialization;

namespace Asm6 {
  [Serializable]
  internal class ClibException : Asm6Exception {
    public ClibException()
        : this("Required C library functionality is not implemented or not implemented correctly.") {
    }

    public ClibException(string message) : base(message) {
    }

    public ClibException(string message, Exception innerException) : base(message, innerException) {
    }

    protected ClibException(SerializationInfo info, StreamingContext context) : base(info, context) {
    }
  }
}
