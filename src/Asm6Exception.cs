/*
 * Base exception for the assembler. The parameterless constructor supplies a default message, and
 * the protected constructor rebuilds an instance during serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Asm6 {
  [Serializable]
  internal class Asm6Exception : Exception {
    public Asm6Exception() : this("An error occurred in ASM6.") {
    }

    public Asm6Exception(string message) : base(message) {
    }

    public Asm6Exception(string message, Exception innerException) : base(message, innerException) {
    }

    protected Asm6Exception(SerializationInfo info, StreamingContext context) : base(info, context) {
    }
  }
}
