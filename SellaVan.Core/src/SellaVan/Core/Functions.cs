/*
 * Defines the records that describe formula functions and their arguments, and exposes the
 * function tables held in Formulas.FunctionRegistry. A parameterItem pairs an argument name and
 * value with two Guids that mark where the argument sits in the text, and gives structural
 * equality and hashing over all four fields. A functionItem bundles a name, a parameter count and
 * list of names, optional parameters, and a curried body that takes the bound parameterItem list
 * and then an IEvaluator to produce a value. Factories implement IFuncionFactory.Build, and
 * FunctionFactoryFilter picks out types carrying FunctionFactoryAttribute. The static properties
 * only read registry fields, so what they return depends on how that registry is filled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Linq.Expressions;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;
using Microsoft.FSharp.Collections;
using SellaVan.Core.Common;

namespace SellaVan.Core
{
    public static class Functions
    {
       
        /// <summary>
        /// Specifies that the given class is a function.
        /// </summary>
        [Serializable]
        public class FunctionFactoryAttribute : Attribute { }


        /// <summary>
        /// A parameter item describes the name, the value, and the positions in the text of a given
        /// formal parameter of a function.
        /// </summary>
        [Serializable]
        public sealed class parameterItem : IEquatable<parameterItem>, IStructuralEquatable
        {
            /// <summary>
            /// These fields are internal and not readonly, so code in this assembly can reassign
            /// them, while public callers see them only through getter-only properties. Reassigning
            /// one after the item has been hashed into a dictionary or set changes its hash and
            /// equality.
            /// </summary>
            internal String paramName;
            internal value paramValue;
            internal Guid rangeStart;
            internal Guid rangeEnd;
            public String Name
            {
                get { return this.paramName; }
            }
            public value Value
            {
                get { return this.paramValue; }
            }
            public Guid Start
            {
                get { return this.rangeStart; }
            }
            public Guid End
            {
                get { return this.rangeEnd; }
            }
            public parameterItem(String name, value value, Guid start, Guid end)
            {
                this.paramName = name;
                this.paramValue = value;
                this.rangeStart = start;
                this.rangeEnd = end;
            }
            /// <summary>
            /// Folds the four fields in the order rangeEnd, rangeStart, value, name, starting from
            /// 0. Each step computes -1640531527 + fieldHash + (hash &lt;&lt; 6) + (hash &gt;&gt;
            /// 2). For example, a first field hashing to 0 gives -1640531527, and that result is
            /// then shifted into the next step. The sums wrap on overflow in C#'s default unchecked
            /// context.
            /// </summary>
            public Int32 GetHashCode(IEqualityComparer comp)
            {
                if ((this != null))
                {
                    var hash = 0;
                    // The Guids are hashed through the supplied comparer, so a custom comparer can
                    // change how positions contribute.
                    hash = (((-1640531527 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, this.rangeEnd)) + (hash << 6)) + (hash >> 2));
                    hash = (((-1640531527 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, this.rangeStart)) + (hash << 6)) + (hash >> 2));
                    // The value is hashed with the same comparer, so nested values follow the
                    // comparer's structural rules.
                    hash = (((-1640531527 + this.paramValue.GetHashCode(comp)) + (hash << 6)) + (hash >> 2));
                    var name = this.paramName;
                    int nameHash;
                    // A null name contributes 0, the same as a name whose hash code is 0. Equals
                    // still tells these two cases apart.
                    if ((name != null))
                        nameHash = name.GetHashCode();
                    else
                        nameHash = 0;
                    hash = (((-1640531527 + nameHash) + (hash << 6)) + (hash >> 2));
                    return hash;
                }
                else
                    return 0;
            }
            /// <summary>
            /// Delegates to the comparer overload with F#'s generic equality comparer, so plain
            /// hashing agrees with structural hashing.
            /// </summary>
            public override Int32 GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }
            /// <summary>
            /// Compares in the order name (ordinal), value (through comp), start Guid, end Guid,
            /// and returns false at the first mismatch. An obj that is null or not a parameterItem
            /// gives false.
            /// </summary>
            public Boolean Equals(Object obj, IEqualityComparer comp)
            {
                if ((this != null))
                {
                    var other = obj as parameterItem;
                    if ((other != null))
                    {
                        if (String.Equals(this.paramName, other.paramName))
                        {
                            var thisValue = this.paramValue;
                            var otherValue = other.paramValue;
                            if (thisValue.Equals(otherValue, comp))
                            {
                                if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, this.rangeStart, other.rangeStart))
                                {
                                    return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, this.rangeEnd, other.rangeEnd);
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return (!(obj != null));
                }
            }
            /// <summary>
            /// Same field order as the comparer overload, but the value is compared with its own
            /// Equals and the Guids with F#'s generic equality, with no comparer involved.
            /// </summary>
            public Boolean Equals(parameterItem obj)
            {
                if ((this != null))
                {
                    if ((obj != null))
                    {
                        if (String.Equals(this.paramName, obj.paramName))
                        {
                            if (this.paramValue.Equals(obj.paramValue))
                            {
                                if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(this.rangeStart, obj.rangeStart))
                                {
                                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(this.rangeEnd, obj.rangeEnd);
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return (!(obj != null));
                }
            }
            /// <summary>
            /// Any object that is not a parameterItem, including null, is unequal. Otherwise the
            /// typed overload decides, so Equals and GetHashCode cover the same four fields.
            /// </summary>
            public override Boolean Equals(Object obj)
            {
                var other = obj as parameterItem;
                if ((other != null))
                {
                    return Equals(other);
                }
                else { return false; }
            }
        }


        /// <summary>
        /// A function item describes the name of a function, the
        /// number of its implicit parameters, its optional parameters and it's body.
        /// </summary>
        [Serializable]
        public sealed class functionItem 
        {
            internal String funcName;
            /// <summary>
            /// Stored as given. The constructor does not check that paramCount matches the length
            /// of paramNames, so callers must keep the two consistent.
            /// </summary>
            internal Int32 paramCount;
            internal FSharpList<String> paramNames;
            /// <summary>
            /// Each optional parameter is a tuple of a name, two Guids, and a function of the same
            /// curried shape as the body.
            /// </summary>
            internal FSharpList<Tuple<String, Guid, Guid, FSharpFunc<FSharpList<parameterItem>, FSharpFunc<IEvaluator, value>>>> optionalParams;
            /// <summary>
            /// The body is curried. It is applied first to the list of bound parameterItem values
            /// and then to an IEvaluator, which yields the result value.
            /// </summary>
            internal FSharpFunc<FSharpList<parameterItem>, FSharpFunc<IEvaluator, value>> bodyFunc;
            public String Name
            {
                get { return this.funcName; }
            }
            public Int32 ParametersCount
            {
                get { return this.paramCount; }
            }
            public FSharpList<String> ParametersNames
            {
                get { return this.paramNames; }
            }
            public FSharpList<Tuple<String, Guid, Guid, FSharpFunc<FSharpList<parameterItem>, FSharpFunc<IEvaluator, value>>>> OptParams
            {
                get { return this.optionalParams; }
            }
            public FSharpFunc<FSharpList<parameterItem>, FSharpFunc<IEvaluator, value>> Body
            {
                get { return this.bodyFunc; }
            }
            /// <summary>
            /// Stores every argument reference unchanged, with no validation.
            /// </summary>
            public functionItem(String name, Int32 parametersCount, FSharpList<String> parametersNames, FSharpList<Tuple<String, Guid, Guid, FSharpFunc<FSharpList<parameterItem>, FSharpFunc<IEvaluator, value>>>> optParams, FSharpFunc<FSharpList<parameterItem>, FSharpFunc<IEvaluator, value>> body)
            {
                this.funcName = name;
                this.paramCount = parametersCount;
                this.paramNames = parametersNames;
                this.optionalParams = optParams;
                this.bodyFunc = body;
            }
        }

        /// <summary>
        /// Tells whether a type is marked with the FunctionFactory attribute.
        /// </summary>
        [Serializable]
        internal class FunctionFactoryFilter : FSharpFunc<Type, bool>
        {
            internal FunctionFactoryFilter()
            {
            }
            /// <summary>
            /// Passes inherit false to GetCustomAttributes, so only a type that declares
            /// FunctionFactoryAttribute itself matches. A subclass of a marked type does not.
            /// Because this class is an FSharpFunc, it can be handed directly to F# higher-order
            /// functions that expect a Type -&gt; bool predicate.
            /// </summary>
            public override bool Invoke(Type x)
            {
                return x.GetCustomAttributes(typeof(FunctionFactoryAttribute), false).Length > 0;
            }
        }

        /// <summary>
        /// Interface used to retrieved the function name and its implementation.
        /// </summary>
        public interface IFuncionFactory
        {
            /// <summary>
            /// Returns the functionItem that carries the function's name, parameters and
            /// implementation.
            /// </summary>
            functionItem Build(); 
        }

        /// <summary>
        /// Reads Formulas.FunctionRegistry.allFunctions each time it is accessed and keeps no state
        /// of its own.
        /// </summary>
        public static functionItem[] getFunctions
        {
            get
            {
                return Formulas.FunctionRegistry.allFunctions;
            }
        }

        /// <summary>
        /// This property and the four below each forward to one field of Formulas.FunctionRegistry,
        /// giving code in this assembly a view of the registry's working arrays and counters.
        /// </summary>
        internal static Type[] AssemblyTypes
        {
            get
            {
                return Formulas.FunctionRegistry.assemblyTypes;
            }
        }

        internal static Type[] FactoryTypes
        {
            get
            {
                return Formulas.FunctionRegistry.factoryTypes;
            }
        }

        internal static Type[] CandidateTypes
        {
            get
            {
                return Formulas.FunctionRegistry.candidateTypes;
            }
        }

        internal static int TypeCount
        {
            get
            {
                return Formulas.FunctionRegistry.typeCount;
            }
        }

        internal static functionItem[] ItemBuffer
        {
            get
            {
                return Formulas.FunctionRegistry.itemBuffer;
            }
        }
    }
}
