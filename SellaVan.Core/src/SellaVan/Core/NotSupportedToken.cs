/*
 * Builds a serializable exception whose identity is the Guid it carries. Equality and hashing both
 * go through Data0, so two instances holding the same Guid are treated as the same key.
 * Equals(object) narrows its argument to Exception and hands it to Equals(Exception). The
 * comparer-taking overloads do the same work for structural comparisons.
 */
using System;
using Microsoft.FSharp.Core;
using System.Runtime.Serialization;
using System.Collections;
using System.Security.Permissions;
namespace SellaVan.Core{



[Serializable]
[CompilationMapping(SourceConstructFlags.Exception)]
public class NotSupportedToken : Exception, IStructuralEquatable {
  /// <summary>
  /// Holds the token identifier. Only the Guid constructor sets it, and Data0 exposes it read-only.
  /// </summary>
  internal Guid tokenId;
  public NotSupportedToken (Guid data0) : base() {
    this.tokenId = data0;
  }
  public NotSupportedToken () : base() {
  }
  [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter=true)]
  public override void GetObjectData(SerializationInfo info, StreamingContext context) {
    base.GetObjectData(info, context);
  }
  protected NotSupportedToken (SerializationInfo info, StreamingContext context) : base(info, context) {
  }
  [CompilationMapping(SourceConstructFlags.Field, 0)]
  public Guid Data0 {
    get {
      return this.tokenId;
    }
  }
  public virtual int GetHashCode(IEqualityComparer comp) {
    if ((object) this == null) {
      return 0;
    }
    else {
      int num = 0;
      // Because num starts at 0, both shift terms add nothing. The result is therefore the fixed
      // constant plus the comparer's hash of Data0.
      num = -1640531527 + (
        LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Guid>(comp, (this).Data0)
        + ((num << 6) + (num >> 2))
      );
      return num;
    }
  }
  /// <summary>
  /// Uses the generic equality comparer so that plain hashing agrees with Equals.
  /// </summary>
  public override int GetHashCode() {
    return (this).GetHashCode(LanguagePrimitives.GenericEqualityComparer);
  }
  public virtual bool Equals(object obj, IEqualityComparer comp) {
    if ((object) this == null) {
      return (object) obj == null;
    }
    else {
      Exception exception = obj as Exception;
      if (exception != null) {
        // Exceptions of other types are unequal even if they hold the same Guid. Subclasses of
        // NotSupportedToken pass this test.
        if (!(LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<NotSupportedToken>(exception))) {
          return false;
        }
        else {
          return
            LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Guid>(comp, (this).Data0, ((NotSupportedToken)exception).Data0)
          ;
        }
      }
      else {
        return false;
      }
    }
  }
  public bool Equals (Exception obj) {
    if ((object) this == null) {
      return (object) obj == null;
    }
    else if ((object) obj == null) {
      return false;
    }
    else {
      if (!(LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<NotSupportedToken>(obj))) {
        return false;
      }
      else {
        return
          LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Guid>((this).Data0, ((NotSupportedToken)obj).Data0)
        ;
      }
    }
  }
  public override bool Equals (object obj) {
    // Null and non-Exception objects fail this cast and compare unequal.
    Exception exception = obj as Exception;
    if (exception != null) {
      return (this).Equals(exception);
    }
    else {
      return false;
    }
  }
}
}
