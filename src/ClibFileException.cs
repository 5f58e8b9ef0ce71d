/*
 * Narrows ClibException to FILE operations. Like its base types, it offers message,
 * inner-exception and serialization constructors plus a default message.
 */
using System;
using System.Runtime.Serialization;

namespace Asm6 {
  [Serializable]
  internal class ClibFileException : ClibException {
    public ClibFileException()
        : this("Specified FILE functionality is not supported.") {
    }

    public ClibFileException(string message) : base(message) {
    }

    public ClibFileException(string message, Exception innerException) : base(message, innerException) {
    }

    protected ClibFileException(SerializationInfo info, StreamingContext context) : base(info, context) {
    }
  }
}
