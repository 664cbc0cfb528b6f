/*
 * Defines exception classes that carry the value that caused a failure: two Guids plus an inner
 * exception, a single string, or nothing. Every class pairs Equals with GetHashCode, so instances
 * can be compared by content or used as dictionary keys. Each class has the same parts: a
 * constructor that stores the payload, a parameterless constructor that leaves it at its default,
 * a serialization constructor and GetObjectData that go through Exception, read-only DataN
 * properties, and three Equals overloads that feed into each other. Classes without a payload hash
 * to 0 and equal any exception that passes their type test. Classes with a string payload compare
 * it with the string == operator. InvalidParameterType compares its three fields in order and
 * folds their hashes into one int.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
namespace SellaVan.Core
{
    /// <summary>
    /// Error with three payload fields, two Guids and an exception, all of which take part in
    /// equality and hashing. CompilationMapping(Exception) lets F# reflection treat the class as an
    /// exception declaration whose fields are Data0, Data1 and Data2 in index order.
    /// </summary>
    [Serializable()]
    [CompilationMapping(SourceConstructFlags.Exception)]
    public class InvalidParameterType : Exception, IStructuralEquatable
    {
        /// <summary>
        /// Set only by the three-argument constructor and read back through Data0. The
        /// parameterless constructor leaves it as Guid.Empty.
        /// </summary>
        internal Guid sourceId;
         /// <summary>
         /// Exposed as Data1 and compared after Data0 in both Equals overloads.
         /// </summary>
         internal Guid targetId;
         /// <summary>
         /// Exposed as Data2 and compared last. Equality goes through F# generic equality, so
         /// whatever Equals this exception type defines decides the result.
         /// </summary>
         internal Exception innerError;
        /// <summary>
        /// Calls the base constructor with no arguments, so Message is the default text from
        /// Exception and InnerException stays null. The wrapped exception is reachable only through
        /// Data2.
        /// </summary>
        public InvalidParameterType(Guid data0, Guid data1, Exception data2) 
          : base()
        { 
          sourceId = data0;
          targetId = data1;
          innerError = data2;
        }
        /// <summary>
        /// Leaves both Guids empty and Data2 null. Two instances made this way compare equal to
        /// each other.
        /// </summary>
        public InvalidParameterType()
          : base()
        {
        }
        /// <summary>
        /// The SecurityPermission demand requires every caller in the stack to hold
        /// serialization-formatter permission before the base Exception writes its state into info.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
          base.GetObjectData(info, context);
        }
        /// <summary>
        /// Used by the runtime serializer to rebuild an instance. It passes info and context
        /// straight to Exception.
        /// </summary>
        protected InvalidParameterType(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
          : base(info, context)
        { 
        }
        /// <summary>
        /// The index in CompilationMapping gives this property's position among the payload fields
        /// (0, 1, 2). That position matches the order Equals compares them in.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public Guid Data0
        {
          get
          {
              return this.sourceId;
          }
        }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public Guid Data1
        {
          get
          {
              return this.targetId;
          }
        }
        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public Exception Data2
        {
          get
          {
              return this.innerError;
          }
        }
        /// <summary>
        /// Folds the three field hashes into one value, Data2 first, then Data1, then Data0. Each
        /// step adds the fixed constant and the field hash to (num &lt;&lt; 6) + (num &gt;&gt; 2)
        /// of the running total, with int overflow wrapping. Example: if Data2 hashed to
        /// 1640531527, the first step gives 0. The second step then gives Data1's hash minus
        /// 1640531527, and the third mixes that result with Data0's hash.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
          // Guard that returns 0 if the method runs with a null receiver.
          if (object.ReferenceEquals(this, null)) {
            return 0;
          }
          int num = 0;
          // Starting from num = 0, the shift terms add nothing here, so after this step num is
          // just the constant plus Data2's hash under comp.
          num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Exception>(comp, this.Data2) + ((num << 6) + (num >> 2)));
          num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Guid>(comp, this.Data1) + ((num << 6) + (num >> 2)));
          num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Guid>(comp, this.Data0) + ((num << 6) + (num >> 2)));
          return num;
        }
        /// <summary>
        /// Uses F# generic equality semantics. Two instances that are equal under Equals(Exception)
        /// therefore get the same hash.
        /// </summary>
        public override int GetHashCode()
        {
          return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Comparer-driven equality used by F# structural comparison. The other object must be an
        /// exception that passes the InvalidParameterType type test, and then Data0, Data1 and
        /// Data2 must each be equal under comp. Comparison stops at the first field that differs.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
          // With a null receiver, only a null argument counts as equal.
          if (object.ReferenceEquals(this, null)) {
            return object.ReferenceEquals(obj, null);
          }
          // Objects that are not exceptions become null here and fall through to the final false
          // branch.
          Exception objTemp = obj as Exception;
          if (!object.ReferenceEquals(objTemp, null))
              if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<InvalidParameterType>(objTemp))
                  if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Guid>(comp, this.Data0, ((InvalidParameterType)objTemp).Data0))
                      if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Guid>(comp, this.Data1, ((InvalidParameterType)objTemp).Data1))
                          return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Exception>(comp, this.Data2, ((InvalidParameterType)objTemp).Data2);
                      else
                          return false;
                  else
                      return false;
              else
                  return false;
          else
            return false;
        }
        /// <summary>
        /// Same field-by-field check as the comparer overload, but it uses F# equivalence-relation
        /// equality instead of a supplied comparer. For the Guids this is plain value comparison,
        /// and Data2 is delegated to that exception's own equality.
        /// </summary>
        public bool Equals(Exception obj)
        {
          if (object.ReferenceEquals(this, null)) {
            return object.ReferenceEquals(obj, null);
          }
          // A null argument is never equal to a non-null receiver.
          if (!object.ReferenceEquals(obj, null))
          {
            if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<InvalidParameterType>(obj))
            {
              if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Guid>(this.Data0, ((InvalidParameterType)obj).Data0))
              {
                if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Guid>(this.Data1, ((InvalidParameterType)obj).Data1))
                {
                  return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Exception>(this.Data2, ((InvalidParameterType)obj).Data2);
                }
                else
                  return false;
              }
              else
                return false;
            }
            else
              return false;
          }
          else
            return false;
        }
        /// <summary>
        /// Routes any object to Equals(Exception). Anything that is not an Exception, including
        /// null, is unequal, so this override agrees with GetHashCode.
        /// </summary>
        public override bool Equals(object obj)
        {
          Exception objTemp = obj as Exception;
          if (object.ReferenceEquals(objTemp, null))
          {
            return false;
          }
          else
            return Equals(objTemp);
        }
    }
    
    /// <summary>
    /// Error with no payload. Every instance is equal to every other exception that passes its type
    /// test, and all of them share the hash 0.
    /// </summary>
    [Serializable()]
    [CompilationMapping(SourceConstructFlags.Exception)]
    public class IncorrectNumberFormat : Exception, IStructuralEquatable
    {
        /// <summary>
        /// The only public constructor. Message comes from the default Exception constructor.
        /// </summary>
        public IncorrectNumberFormat()
          : base()
        {
        }
        /// <summary>
        /// Needs serialization-formatter permission from callers. Apart from that it only writes
        /// the base Exception state.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
          base.GetObjectData(info, context);
        }
        /// <summary>
        /// Rebuilds an instance from serialized Exception state.
        /// </summary>
        protected IncorrectNumberFormat(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
          : base(info, context)
        { 
        }
        /// <summary>
        /// Always 0, whatever comp is. Because the type has no fields, every pair of equal
        /// instances must share one hash, and a constant meets that.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
          if (object.ReferenceEquals(this, null)) {
            return 0;
          }
          return 0;
        }
        /// <summary>
        /// Also 0.
        /// </summary>
        public override int GetHashCode()
        {
          if (object.ReferenceEquals(this, null)) {
            return 0;
          }
          return 0;
        }
        /// <summary>
        /// Ignores comp, since there are no fields to compare. Passing the type test is enough for
        /// true.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
          if (object.ReferenceEquals(this, null)) {
            return object.ReferenceEquals(obj, null);
          }
          Exception objTemp = obj as Exception;
          if (!object.ReferenceEquals(objTemp, null))
              if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<IncorrectNumberFormat>(objTemp))
                  return true;
              else
                  return false;
          else
            return false;
        }
        /// <summary>
        /// Equality is by type alone. Two IncorrectNumberFormat instances thrown from unrelated
        /// places still compare equal.
        /// </summary>
        public bool Equals(Exception obj)
        {
          if (object.ReferenceEquals(this, null)) {
            return object.ReferenceEquals(obj, null);
          }
          if (!object.ReferenceEquals(obj, null))
          {
            if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<IncorrectNumberFormat>(obj))
            {
              return true;
            }
            else
              return false;
          }
          else
            return false;
        }
        /// <summary>
        /// Non-exception arguments and null give false. Every other case is decided by
        /// Equals(Exception).
        /// </summary>
        public override bool Equals(object obj)
        {
          Exception objTemp = obj as Exception;
          if (object.ReferenceEquals(objTemp, null))
          {
            return false;
          }
          else
            return Equals(objTemp);
        }
    }
    
    /// <summary>
    /// Payload-free error that follows the same pattern as IncorrectNumberFormat: all instances are
    /// equal to one another and hash to 0.
    /// </summary>
    [Serializable()]
    [CompilationMapping(SourceConstructFlags.Exception)]
    public class NotVector : Exception, IStructuralEquatable
    {
        /// <summary>
        /// Message is the default Exception text, because no detail is stored.
        /// </summary>
        public NotVector()
          : base()
        {
        }
        /// <summary>
        /// Permission-guarded serialization that writes only the base Exception state.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
          base.GetObjectData(info, context);
        }
        /// <summary>
        /// Serialization constructor. It restores the base Exception fields from info.
        /// </summary>
        protected NotVector(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
          : base(info, context)
        { 
        }
        /// <summary>
        /// A constant 0 keeps the hash consistent with type-only equality.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
          if (object.ReferenceEquals(this, null)) {
            return 0;
          }
          return 0;
        }
        /// <summary>
        /// Returns the same 0 as the comparer overload, so both hash paths agree.
        /// </summary>
        public override int GetHashCode()
        {
          if (object.ReferenceEquals(this, null)) {
            return 0;
          }
          return 0;
        }
        /// <summary>
        /// True for any exception that passes the NotVector type test. comp is not consulted.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
          if (object.ReferenceEquals(this, null)) {
            return object.ReferenceEquals(obj, null);
          }
          Exception objTemp = obj as Exception;
          if (!object.ReferenceEquals(objTemp, null))
              if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<NotVector>(objTemp))
                  return true;
              else
                  return false;
          else
            return false;
        }
        /// <summary>
        /// A null argument gives false. Otherwise the type test alone decides.
        /// </summary>
        public bool Equals(Exception obj)
        {
          if (object.ReferenceEquals(this, null)) {
            return object.ReferenceEquals(obj, null);
          }
          if (!object.ReferenceEquals(obj, null))
          {
            if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<NotVector>(obj))
            {
              return true;
            }
            else
              return false;
          }
          else
            return false;
        }
        /// <summary>
        /// Casts to Exception first, so strings, numbers and null are all unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
          Exception objTemp = obj as Exception;
          if (object.ReferenceEquals(objTemp, null))
          {
            return false;
          }
          else
            return Equals(objTemp);
        }
    }
    
    /// <summary>
    /// Payload-free error: equal to any instance that passes its type test, with a hash of 0.
    /// </summary>
    [Serializable()]
    [CompilationMapping(SourceConstructFlags.Exception)]
    public class NotMatrixOfScalarElements : Exception, IStructuralEquatable
    {
        /// <summary>
        /// Stores nothing, so every instance behaves identically for equality and hashing.
        /// </summary>
        public NotMatrixOfScalarElements()
          : base()
        {
        }
        /// <summary>
        /// Writes only the base Exception state, after the security demand passes.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
          base.GetObjectData(info, context);
        }
        /// <summary>
        /// Rebuilds base Exception state during deserialization.
        /// </summary>
        protected NotMatrixOfScalarElements(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
          : base(info, context)
        { 
        }
        /// <summary>
        /// Always 0, matching equality that depends on type alone.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
          if (object.ReferenceEquals(this, null)) {
            return 0;
          }
          return 0;
        }
        /// <summary>
        /// Gives the same constant as the comparer overload.
        /// </summary>
        public override int GetHashCode()
        {
          if (object.ReferenceEquals(this, null)) {
            return 0;
          }
          return 0;
        }
        /// <summary>
        /// The comparer is ignored, and only the type test matters.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
          if (object.ReferenceEquals(this, null)) {
            return object.ReferenceEquals(obj, null);
          }
          Exception objTemp = obj as Exception;
          if (!object.ReferenceEquals(objTemp, null))
              if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<NotMatrixOfScalarElements>(objTemp))
                  return true;
              else
                  return false;
          else
            return false;
        }
        /// <summary>
        /// Type-only equality, so any two instances are interchangeable as dictionary keys.
        /// </summary>
        public bool Equals(Exception obj)
        {
          if (object.ReferenceEquals(this, null)) {
            return object.ReferenceEquals(obj, null);
          }
          if (!object.ReferenceEquals(obj, null))
          {
            if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<NotMatrixOfScalarElements>(obj))
            {
              return true;
            }
            else
              return false;
          }
          else
            return false;
        }
        /// <summary>
        /// Arguments that are not exceptions are unequal. Exceptions go on to the type test.
        /// </summary>
        public override bool Equals(object obj)
        {
          Exception objTemp = obj as Exception;
          if (object.ReferenceEquals(objTemp, null))
          {
            return false;
          }
          else
            return Equals(objTemp);
        }
    }
    
    /// <summary>
    /// Payload-free error: it carries no data about which values were out of order, so all
    /// instances compare equal and hash to 0.
    /// </summary>
    [Serializable()]
    [CompilationMapping(SourceConstructFlags.Exception)]
    public class NotAscendingOrder : Exception, IStructuralEquatable
    {
        /// <summary>
        /// Message is the default Exception text.
        /// </summary>
        public NotAscendingOrder()
          : base()
        {
        }
        /// <summary>
        /// Needs serialization-formatter permission, then writes the base Exception state.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
          base.GetObjectData(info, context);
        }
        /// <summary>
        /// Serialization constructor that defers entirely to Exception.
        /// </summary>
        protected NotAscendingOrder(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
          : base(info, context)
        { 
        }
        /// <summary>
        /// Constant 0, consistent with equality by type alone.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
          if (object.ReferenceEquals(this, null)) {
            return 0;
          }
          return 0;
        }
        /// <summary>
        /// Returns 0 just like the comparer overload, so the two hash paths agree.
        /// </summary>
        public override int GetHashCode()
        {
          if (object.ReferenceEquals(this, null)) {
            return 0;
          }
          return 0;
        }
        /// <summary>
        /// Returns true as soon as the argument passes the NotAscendingOrder type test.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
          if (object.ReferenceEquals(this, null)) {
            return object.ReferenceEquals(obj, null);
          }
          Exception objTemp = obj as Exception;
          if (!object.ReferenceEquals(objTemp, null))
              if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<NotAscendingOrder>(objTemp))
                  return true;
              else
                  return false;
          else
            return false;
        }
        /// <summary>
        /// Null gives false, and otherwise the type test is the whole comparison.
        /// </summary>
        public bool Equals(Exception obj)
        {
          if (object.ReferenceEquals(this, null)) {
            return object.ReferenceEquals(obj, null);
          }
          if (!object.ReferenceEquals(obj, null))
          {
            if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<NotAscendingOrder>(obj))
            {
              return true;
            }
            else
              return false;
          }
          else
            return false;
        }
        /// <summary>
        /// Non-exceptions are unequal. Any other argument goes to Equals(Exception).
        /// </summary>
        public override bool Equals(object obj)
        {
          Exception objTemp = obj as Exception;
          if (object.ReferenceEquals(objTemp, null))
          {
            return false;
          }
          else
            return Equals(objTemp);
        }
    }
    
    /// <summary>
    /// Error carrying one string, exposed as Data0. Two instances are equal when that string
    /// matches exactly.
    /// </summary>
    [Serializable()]
    [CompilationMapping(SourceConstructFlags.Exception)]
    public class NoDrawing : Exception, IStructuralEquatable
    {
        /// <summary>
        /// Null when the parameterless constructor was used. Equality and hashing both handle null.
        /// </summary>
        internal string name;
        /// <summary>
        /// Stores the string as given, including null or empty. Message stays the default Exception
        /// text.
        /// </summary>
        public NoDrawing(string data0) 
          : base()
        { 
          name = data0;
        }
        /// <summary>
        /// Leaves Data0 null. Such instances equal each other and hash to the bare constant.
        /// </summary>
        public NoDrawing()
          : base()
        {
        }
        /// <summary>
        /// Security-guarded serialization of the base Exception state.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
          base.GetObjectData(info, context);
        }
        /// <summary>
        /// Serialization constructor that passes info and context to Exception.
        /// </summary>
        protected NoDrawing(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
          : base(info, context)
        { 
        }
        /// <summary>
        /// Field index 0, the only payload field of this class.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public string Data0
        {
          get
          {
              return this.name;
          }
        }
        /// <summary>
        /// The hash is the fixed constant plus Data0's string hash, because the shift terms of the
        /// starting num = 0 add nothing. A null Data0 counts as 0, so the result is then the
        /// constant itself. comp is not used for the string.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
          if (object.ReferenceEquals(this, null)) {
            return 0;
          }
          int num = 0;
          // The explicit null check is there because calling GetHashCode on a null string would
          // throw.
          num = -1640531527 + (((this.Data0 == null) ? 0 : this.Data0.GetHashCode()) + ((num << 6) + (num >> 2)));
          return num;
        }
        /// <summary>
        /// Forwards to the comparer overload, which does not use the comparer it receives.
        /// </summary>
        public override int GetHashCode()
        {
          return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Compares Data0 with the string == operator whatever comp is. The comparison is ordinal
        /// and case-sensitive, and two nulls are equal.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
          if (object.ReferenceEquals(this, null)) {
            return object.ReferenceEquals(obj, null);
          }
          Exception objTemp = obj as Exception;
          if (!object.ReferenceEquals(objTemp, null))
              if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<NoDrawing>(objTemp))
                  return this.Data0 == ((NoDrawing)objTemp).Data0;
              else
                  return false;
          else
            return false;
        }
        /// <summary>
        /// After the null and type checks, the result is the ordinal string comparison of the two
        /// Data0 values.
        /// </summary>
        public bool Equals(Exception obj)
        {
          if (object.ReferenceEquals(this, null)) {
            return object.ReferenceEquals(obj, null);
          }
          if (!object.ReferenceEquals(obj, null))
          {
            if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<NoDrawing>(obj))
            {
              // Example: NoDrawing("a") equals NoDrawing("a") but not NoDrawing("A").
              return this.Data0 == ((NoDrawing)obj).Data0;
            }
            else
              return false;
          }
          else
            return false;
        }
        /// <summary>
        /// Objects that are not exceptions are unequal. All others are decided by
        /// Equals(Exception).
        /// </summary>
        public override bool Equals(object obj)
        {
          Exception objTemp = obj as Exception;
          if (object.ReferenceEquals(objTemp, null))
          {
            return false;
          }
          else
            return Equals(objTemp);
        }
    }
    
    /// <summary>
    /// Error carrying the colour text that failed, as Data0. Equality is an exact string match.
    /// </summary>
    [Serializable()]
    [CompilationMapping(SourceConstructFlags.Exception)]
    public class InvalidColor : Exception, IStructuralEquatable
    {
        /// <summary>
        /// Read through Data0, and null after the parameterless constructor.
        /// </summary>
        internal string colorName;
        /// <summary>
        /// Keeps the string unchanged. Any trimming or case folding would have to happen before
        /// this call to affect equality.
        /// </summary>
        public InvalidColor(string data0) 
          : base()
        { 
          colorName = data0;
        }
        /// <summary>
        /// Data0 stays null. Equality treats two such instances as equal.
        /// </summary>
        public InvalidColor()
          : base()
        {
        }
        /// <summary>
        /// Writes only the base Exception state once the permission demand succeeds.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
          base.GetObjectData(info, context);
        }
        /// <summary>
        /// Deserialization entry point that restores Exception state.
        /// </summary>
        protected InvalidColor(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
          : base(info, context)
        { 
        }
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public string Data0
        {
          get
          {
              return this.colorName;
          }
        }
        /// <summary>
        /// The constant plus the string hash, or just the constant when Data0 is null. Strings that
        /// are equal under == hash the same, so this stays consistent with Equals.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
          if (object.ReferenceEquals(this, null)) {
            return 0;
          }
          int num = 0;
          // Without the null check, an instance created with no colour would throw here.
          num = -1640531527 + (((this.Data0 == null) ? 0 : this.Data0.GetHashCode()) + ((num << 6) + (num >> 2)));
          return num;
        }
        public override int GetHashCode()
        {
          return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Ordinal == on Data0 after the type test. The supplied comparer plays no part.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
          if (object.ReferenceEquals(this, null)) {
            return object.ReferenceEquals(obj, null);
          }
          Exception objTemp = obj as Exception;
          if (!object.ReferenceEquals(objTemp, null))
              if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<InvalidColor>(objTemp))
                  return this.Data0 == ((InvalidColor)objTemp).Data0;
              else
                  return false;
          else
            return false;
        }
        /// <summary>
        /// Same string comparison as the comparer overload, so both equality paths give the same
        /// answer.
        /// </summary>
        public bool Equals(Exception obj)
        {
          if (object.ReferenceEquals(this, null)) {
            return object.ReferenceEquals(obj, null);
          }
          if (!object.ReferenceEquals(obj, null))
          {
            if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<InvalidColor>(obj))
            {
              return this.Data0 == ((InvalidColor)obj).Data0;
            }
            else
              return false;
          }
          else
            return false;
        }
        /// <summary>
        /// Forwards only when the argument is an Exception.
        /// </summary>
        public override bool Equals(object obj)
        {
          Exception objTemp = obj as Exception;
          if (object.ReferenceEquals(objTemp, null))
          {
            return false;
          }
          else
            return Equals(objTemp);
        }
    }
    
    /// <summary>
    /// Error carrying the stroke thickness as text, not as a parsed number. So "1" and "1.0" are
    /// different errors.
    /// </summary>
    [Serializable()]
    [CompilationMapping(SourceConstructFlags.Exception)]
    public class InvalidStrokeThickness : Exception, IStructuralEquatable
    {
        /// <summary>
        /// Holds the raw text. Null after the parameterless constructor.
        /// </summary>
        internal string thicknessText;
        /// <summary>
        /// Stores the text as given. Message is left at the default Exception text.
        /// </summary>
        public InvalidStrokeThickness(string data0) 
          : base()
        { 
          thicknessText = data0;
        }
        /// <summary>
        /// Data0 stays null, and it hashes to the bare constant.
        /// </summary>
        public InvalidStrokeThickness()
          : base()
        {
        }
        /// <summary>
        /// Needs serialization-formatter permission, then writes the base Exception state.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
          base.GetObjectData(info, context);
        }
        /// <summary>
        /// Rebuilds the base Exception state from info.
        /// </summary>
        protected InvalidStrokeThickness(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
          : base(info, context)
        { 
        }
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public string Data0
        {
          get
          {
              return this.thicknessText;
          }
        }
        /// <summary>
        /// One-field hash: the constant plus the string hash, where a null string counts as 0.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
          if (object.ReferenceEquals(this, null)) {
            return 0;
          }
          int num = 0;
          num = -1640531527 + (((this.Data0 == null) ? 0 : this.Data0.GetHashCode()) + ((num << 6) + (num >> 2)));
          return num;
        }
        public override int GetHashCode()
        {
          return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Compares the text ordinally with ==. comp is not used.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
          if (object.ReferenceEquals(this, null)) {
            return object.ReferenceEquals(obj, null);
          }
          Exception objTemp = obj as Exception;
          if (!object.ReferenceEquals(objTemp, null))
              if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<InvalidStrokeThickness>(objTemp))
                  return this.Data0 == ((InvalidStrokeThickness)objTemp).Data0;
              else
                  return false;
          else
            return false;
        }
        /// <summary>
        /// Exact text equality after the null and type checks.
        /// </summary>
        public bool Equals(Exception obj)
        {
          if (object.ReferenceEquals(this, null)) {
            return object.ReferenceEquals(obj, null);
          }
          if (!object.ReferenceEquals(obj, null))
          {
            if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<InvalidStrokeThickness>(obj))
            {
              return this.Data0 == ((InvalidStrokeThickness)obj).Data0;
            }
            else
              return false;
          }
          else
            return false;
        }
        /// <summary>
        /// Non-exception arguments give false.
        /// </summary>
        public override bool Equals(object obj)
        {
          Exception objTemp = obj as Exception;
          if (object.ReferenceEquals(objTemp, null))
          {
            return false;
          }
          else
            return Equals(objTemp);
        }
    }
    
    /// <summary>
    /// Error carrying the arrowhead text as Data0. Equality requires the same string.
    /// </summary>
    [Serializable()]
    [CompilationMapping(SourceConstructFlags.Exception)]
    public class InvalidArrowhead : Exception, IStructuralEquatable
    {
        /// <summary>
        /// Null when no text was supplied.
        /// </summary>
        internal string arrowheadName;
        /// <summary>
        /// Stores the string unchanged. Case matters for later equality.
        /// </summary>
        public InvalidArrowhead(string data0) 
          : base()
        { 
          arrowheadName = data0;
        }
        /// <summary>
        /// Leaves Data0 null.
        /// </summary>
        public InvalidArrowhead()
          : base()
        {
        }
        /// <summary>
        /// Security-guarded call into Exception's serialization.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
          base.GetObjectData(info, context);
        }
        /// <summary>
        /// Deserialization constructor that defers to Exception.
        /// </summary>
        protected InvalidArrowhead(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
          : base(info, context)
        { 
        }
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public string Data0
        {
          get
          {
              return this.arrowheadName;
          }
        }
        /// <summary>
        /// The constant plus the string hash. With a null name the result is the constant alone.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
          if (object.ReferenceEquals(this, null)) {
            return 0;
          }
          int num = 0;
          num = -1640531527 + (((this.Data0 == null) ? 0 : this.Data0.GetHashCode()) + ((num << 6) + (num >> 2)));
          return num;
        }
        public override int GetHashCode()
        {
          return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Ordinal == comparison of the two names. The comparer argument is not read.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
          if (object.ReferenceEquals(this, null)) {
            return object.ReferenceEquals(obj, null);
          }
          Exception objTemp = obj as Exception;
          if (!object.ReferenceEquals(objTemp, null))
              if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<InvalidArrowhead>(objTemp))
                  return this.Data0 == ((InvalidArrowhead)objTemp).Data0;
              else
                  return false;
          else
            return false;
        }
        /// <summary>
        /// Same result as the comparer overload for every input.
        /// </summary>
        public bool Equals(Exception obj)
        {
          if (object.ReferenceEquals(this, null)) {
            return object.ReferenceEquals(obj, null);
          }
          if (!object.ReferenceEquals(obj, null))
          {
            if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<InvalidArrowhead>(obj))
            {
              return this.Data0 == ((InvalidArrowhead)obj).Data0;
            }
            else
              return false;
          }
          else
            return false;
        }
        /// <summary>
        /// The argument must be an Exception to reach the field comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
          Exception objTemp = obj as Exception;
          if (object.ReferenceEquals(objTemp, null))
          {
            return false;
          }
          else
            return Equals(objTemp);
        }
    }
    
    /// <summary>
    /// Error carrying the dash text as Data0. Two instances are equal only for identical strings.
    /// </summary>
    [Serializable()]
    [CompilationMapping(SourceConstructFlags.Exception)]
    public class InvalidDash : Exception, IStructuralEquatable
    {
        /// <summary>
        /// The dash text as passed in, or null when the parameterless constructor was used.
        /// </summary>
        internal string dashPattern;
        /// <summary>
        /// Keeps the string as given. Different spacing or separators make instances unequal.
        /// </summary>
        public InvalidDash(string data0) 
          : base()
        { 
          dashPattern = data0;
        }
        /// <summary>
        /// Data0 stays null, and such instances equal one another.
        /// </summary>
        public InvalidDash()
          : base()
        {
        }
        /// <summary>
        /// Writes the base Exception state after the permission check.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
          base.GetObjectData(info, context);
        }
        /// <summary>
        /// Restores the base Exception state when deserializing.
        /// </summary>
        protected InvalidDash(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
          : base(info, context)
        { 
        }
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public string Data0
        {
          get
          {
              return this.dashPattern;
          }
        }
        /// <summary>
        /// The constant plus the string hash, so equal dash strings always give equal hashes.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
          if (object.ReferenceEquals(this, null)) {
            return 0;
          }
          int num = 0;
          // The null check stands in 0 for a missing string.
          num = -1640531527 + (((this.Data0 == null) ? 0 : this.Data0.GetHashCode()) + ((num << 6) + (num >> 2)));
          return num;
        }
        public override int GetHashCode()
        {
          return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Checks the InvalidDash type, then compares the strings ordinally. comp does not affect
        /// the result.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
          if (object.ReferenceEquals(this, null)) {
            return object.ReferenceEquals(obj, null);
          }
          Exception objTemp = obj as Exception;
          if (!object.ReferenceEquals(objTemp, null))
              if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<InvalidDash>(objTemp))
                  return this.Data0 == ((InvalidDash)objTemp).Data0;
              else
                  return false;
          else
            return false;
        }
        /// <summary>
        /// A null argument is unequal. Any other argument needs a matching type and an identical
        /// Data0.
        /// </summary>
        public bool Equals(Exception obj)
        {
          if (object.ReferenceEquals(this, null)) {
            return object.ReferenceEquals(obj, null);
          }
          if (!object.ReferenceEquals(obj, null))
          {
            if (LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<InvalidDash>(obj))
            {
              return this.Data0 == ((InvalidDash)obj).Data0;
            }
            else
              return false;
          }
          else
            return false;
        }
        /// <summary>
        /// Rejects anything that is not an Exception, then defers to Equals(Exception).
        /// </summary>
        public override bool Equals(object obj)
        {
          Exception objTemp = obj as Exception;
          if (object.ReferenceEquals(objTemp, null))
          {
            return false;
          }
          else
            return Equals(objTemp);
        }
    }
}
