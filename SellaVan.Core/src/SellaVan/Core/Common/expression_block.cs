/*
 * Immutable-looking record that pairs an expression with a start Guid and an end Guid, and gives
 * it structural equality, ordering and hashing over those three values. Comparison and equality
 * look at the expression first, then the start Guid, then the end Guid, and stop at the first
 * difference. Overloads that take a comparer pass it into every field check. The plain overloads
 * use the F# generic comparer or equality instead.
 */
using System;
using System.Collections;
using System.Diagnostics;
using Microsoft.FSharp.Core;

namespace SellaVan.Core.Common {
    /// <summary>
    /// Expression block of input code
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class expression_block : System.IEquatable<expression_block>, System.IComparable<expression_block>, System.IComparable, System.Collections.IStructuralEquatable, System.Collections.IStructuralComparable {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal expression Body;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal Guid StartGuid;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal Guid EndGuid;
        /// <summary>
        /// Stores the arguments unchecked; the expression is expected to be non-null, since
        /// hashing, equality and comparison all call methods on it.
        /// </summary>
        public expression_block(SellaVan.Core.Common.expression expression, Guid startId, Guid endId) {
            this.Body = expression;
            this.StartGuid = startId;
            this.EndGuid = endId;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public SellaVan.Core.Common.expression Expression {
            get { return this.Body; }
        }

        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public Guid StartId {
            get { return this.StartGuid; }
        }

        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public Guid EndId {
            get { return this.EndGuid; }
        }
        
        /// <summary>
        /// Lexicographic order, for example: if both bodies compare equal and this start Guid is
        /// smaller, a negative value is returned without looking at the end Guids. A null argument
        /// returns 1, so null sorts before any block.
        /// </summary>
        public int CompareTo(SellaVan.Core.Common.expression_block obj) {
          if (this != null) {
            if (obj != null) {
              int n;
              // The F# generic comparer is what the expression receives for its own structural
              // comparison.
              IComparer comparer = LanguagePrimitives.GenericComparer;
              SellaVan.Core.Common.expression left = this.Body;
              SellaVan.Core.Common.expression right = obj.Body;
              n = left.CompareTo((object)right, comparer);
              if (n < 0) return n; if (n > 0) return n;
              int na = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Guid>(LanguagePrimitives.GenericComparer, this.StartGuid, obj.StartGuid);
              if (na < 0) return na; if (na > 0) return na;
              return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Guid>(LanguagePrimitives.GenericComparer, this.EndGuid, obj.EndGuid);
            } else return 1;
          } else if (obj != null)
            return -1; else return 0;
        }

        /// <summary>
        /// The cast throws for an object of another type, while null casts to null and so returns
        /// 1.
        /// </summary>
        public int CompareTo(object obj) { return this.CompareTo((SellaVan.Core.Common.expression_block)obj); }

        /// <summary>
        /// Same field order and null handling as the typed overload, except that the caller's
        /// comparer is used for the body and both Guids.
        /// </summary>
        public int CompareTo(object obj, IComparer comp) {
          SellaVan.Core.Common.expression_block other = (SellaVan.Core.Common.expression_block)obj;
          if (this != null) {
            if ((SellaVan.Core.Common.expression_block)obj != null) {
              int ab;
              SellaVan.Core.Common.expression left = this.Body;
              SellaVan.Core.Common.expression right = other.Body;
              ab = left.CompareTo((object)right, comp);
              if (ab < 0) return ab; if (ab > 0) return ab;
              int na = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Guid>(comp, this.StartGuid, other.StartGuid);
              if (na < 0) return na; if (na > 0) return na;
              return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<Guid>(comp, this.EndGuid, other.EndGuid);
            } else return 1;
          } else if ((SellaVan.Core.Common.expression_block)obj != null)
            return -1; else return 0;
        }

        /// <summary>
        /// Folds one field hash into the running value n by adding n shifted left 6 and right 2,
        /// the new hash and a fixed constant. With n = 0 and hash = 5 the result is -1640531527 + 5
        /// = -1640531522.
        /// </summary>
        private static int CombineHash(int n, int hash) {
            return -1640531527 + (hash + ((n << 6) + (n >> 2)));
        }

        /// <summary>
        /// Fields are folded end Guid, start Guid, then body. Reordering them changes every hash
        /// value, and the result must still agree with Equals(object, IEqualityComparer) for the
        /// same comparer.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp) {
          if (this != null) {
            int n = 0;
            n = CombineHash(n, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Guid>(comp, this.EndGuid));
            n = CombineHash(n, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Guid>(comp, this.StartGuid));
            n = CombineHash(n, this.Body.GetHashCode(comp));
            return n;
          } else return 0;
        }

        /// <summary>
        /// Uses the F# generic equality comparer, matching the plain Equals overloads.
        /// </summary>
        public sealed override int GetHashCode() {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// An object that is not an expression_block, including null, gives false. Otherwise the
        /// fields are tested in order and the first mismatch returns false.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp) {
          if (this != null) {
            SellaVan.Core.Common.expression_block other = obj as SellaVan.Core.Common.expression_block;
            if (other != null) {
              SellaVan.Core.Common.expression left = this.Body;
              SellaVan.Core.Common.expression right = other.Body;
              if (left.Equals((object)right, comp)) {
                if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Guid>(comp, this.StartGuid, other.StartGuid))
                  return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Guid>(comp, this.EndGuid, other.EndGuid); else return false;
              } else return false;
            } else return false;
          } else return !(obj != null);
        }

        /// <summary>
        /// Uses the expression's own typed Equals for the body and F# ER equality for the Guids.
        /// </summary>
        public bool Equals(SellaVan.Core.Common.expression_block obj) {
          if (this != null) {
            if (obj != null) {
              if (this.Body.Equals(obj.Body)) {
                if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Guid>(this.StartGuid, obj.StartGuid))
                  return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Guid>(this.EndGuid, obj.EndGuid); else return false;
              } else return false;
            } else return false;
          } else return !(obj != null);
        }

        /// <summary>
        /// Non-blocks and null return false; blocks go to the typed Equals.
        /// </summary>
        public sealed override bool Equals(object obj) {
            SellaVan.Core.Common.expression_block other = obj as SellaVan.Core.Common.expression_block;
            if (other != null) {
                return this.Equals(other);
            }
            return false;
        }
    }
}
