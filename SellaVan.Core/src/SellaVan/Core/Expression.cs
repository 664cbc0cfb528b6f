/*
 * Declares the exceptions the engine throws for control flow and value errors. Most carry nothing
 * beyond base Exception state, so the type alone tells a catch block what happened.
 * UnknownVariable and Expression also store a name, two Guids or a wrapped exception, and expose
 * them through read-only Data0, Data1 and Data2 properties. No constructor sets a message, so
 * Message is always the base default text.
 */
using System;
using System.Runtime.Serialization;

namespace SellaVan.Core
{
    [Serializable]
    public class BreakLoop : Exception
    {
        public BreakLoop()
        {
        }

        protected BreakLoop(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    [Serializable]
    public class BreakProgram : Exception
    {
        public BreakProgram()
        {
        }

        protected BreakProgram(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    [Serializable]
    public class UnknownVariable : Exception
    {
        /// <summary>
        /// These fields are set only by the three-argument constructor; being internal, other code
        /// in the same assembly can also read or assign them directly.
        /// </summary>
        internal string variableName;
        internal Guid firstId;
        internal Guid secondId;

        public UnknownVariable(string data0, Guid data1, Guid data2)
        {
            variableName = data0;
            firstId = data1;
            secondId = data2;
        }

        /// <summary>
        /// Leaves the name null and both Guids at their default value.
        /// </summary>
        public UnknownVariable()
        {
        }

        /// <summary>
        /// Only base Exception state is restored here; the three fields are never read from info,
        /// so after deserialization they hold their defaults.
        /// </summary>
        protected UnknownVariable(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public string Data0
        {
            get { return variableName; }
        }

        public Guid Data1
        {
            get { return firstId; }
        }

        public Guid Data2
        {
            get { return secondId; }
        }
    }

    [Serializable]
    public class NotScalarOrMatrix : Exception
    {
        public NotScalarOrMatrix()
        {
        }

        protected NotScalarOrMatrix(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    [Serializable]
    public class NotScalar : Exception
    {
        public NotScalar()
        {
        }

        protected NotScalar(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    [Serializable]
    public class NotMatrix : Exception
    {
        public NotMatrix()
        {
        }

        protected NotMatrix(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    [Serializable]
    public class WrongArraysDimension : Exception
    {
        public WrongArraysDimension()
        {
        }

        protected WrongArraysDimension(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    [Serializable]
    public class Expression : Exception
    {
        internal Guid source;
        internal Guid target;
        /// <summary>
        /// The wrapped exception is kept only in this field and not passed to base, so
        /// InnerException stays null and callers reach it through Data2.
        /// </summary>
        internal Exception cause;

        public Expression(Guid data0, Guid data1, Exception data2)
        {
            source = data0;
            target = data1;
            cause = data2;
        }

        public Expression()
        {
        }

        /// <summary>
        /// As with UnknownVariable, source, target and cause are not restored from info and hold
        /// their defaults after deserialization.
        /// </summary>
        protected Expression(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public Guid Data0
        {
            get { return source; }
        }

        public Guid Data1
        {
            get { return target; }
        }

        public Exception Data2
        {
            get { return cause; }
        }
    }

    [Serializable]
    public class NotComparable : Exception
    {
        public NotComparable()
        {
        }

        protected NotComparable(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    /// <summary>
    /// Like the other value-kind errors, this carries no data beyond base Exception state.
    /// </summary>
    [Serializable]
    public class NotString : Exception
    {
        public NotString()
        {
        }

        protected NotString(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
