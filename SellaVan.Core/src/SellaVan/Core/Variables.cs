/*
 * Builds every variable from the assembly's factory types once, when VariableRegistry is first
 * touched. The static constructor finds types marked with VariableFactoryAttribute in the assembly
 * holding IVariableFactory, creates each one and stores what its Build returns. The Variables
 * properties forward to the registry's fields. The constructor reads back through those
 * properties, so each field must be assigned before the property over it is read.
 */
using System;
using System.Linq;
using System.Reflection;
using SellaVan.Core.Common;

namespace SellaVan.Core
{
    public static class Variables
    {
        /// <summary>
        /// This Is the way to get All of the variables. 
        /// </summary>
       public static Tuple<string, value>[] getVariables
        {
            get
            {
                return Formulas.VariableRegistry.Variables;
            }
        }

        internal static Type[] AssemblyTypes
        {
            get
            {
                return Formulas.VariableRegistry.AssemblyTypes;
            }
        }

        internal static Type[] FilteredTypes
        {
            get
            {
                // FilteredTypes returns FactoryCandidates, and FactoryTypes below returns the
                // registry's FilteredTypes.
                return Formulas.VariableRegistry.FactoryCandidates;
            }
        }

        internal static Type[] FactoryTypes
        {
            get
            {
                return Formulas.VariableRegistry.FilteredTypes;
            }
        }

        internal static int FactoryCount
        {
            get
            {
                return Formulas.VariableRegistry.FactoryTypeCount;
            }
        }

        internal static Tuple<string, value>[] VariableBuffer
        {
            get
            {
                return Formulas.VariableRegistry.VariableBuffer;
            }
        }

        #region VariableFactory

        [Serializable]
        public class VariableFactoryAttribute : Attribute { }

        public interface IVariableFactory
        {
            Tuple<string, value> Build();
        }

        #endregion

    }
}

namespace Formulas
{
    static class VariableRegistry
    {
        /// <summary>
        /// DebuggerBrowsable Never hides these fields from the debugger's variable windows.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Tuple<string, value>[] Variables;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Type[] AssemblyTypes;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Type[] FactoryCandidates;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Type[] FilteredTypes;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly int FactoryTypeCount;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Tuple<string, value>[] VariableBuffer;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int Counter;
        static VariableRegistry()
        {
            AssemblyTypes = typeof(SellaVan.Core.Variables.IVariableFactory).Assembly.GetTypes();
            // Only attributes declared on the type itself count, because inherit is false; nothing
            // here checks that the type implements IVariableFactory.
            FactoryCandidates = AssemblyTypes.Where(x => x.GetCustomAttributes(typeof(SellaVan.Core.Variables.VariableFactoryAttribute), false).Length > 0).ToArray();
            // Read through the facade while this constructor runs, so it sees the
            // FactoryCandidates just assigned and holds that same array.
            FilteredTypes = SellaVan.Core.Variables.FilteredTypes;
            if (SellaVan.Core.Variables.FactoryTypes == null)
            {
                throw new ArgumentNullException("array");
            }

            FactoryTypeCount = SellaVan.Core.Variables.FactoryTypes.Length;
            // Sized by FactoryCount, which reads the FactoryTypeCount set just above.
            VariableBuffer = new Tuple<string, value>[SellaVan.Core.Variables.FactoryCount];
            for (int index = 0; index < SellaVan.Core.Variables.FactoryCount; index++)
            {
                Type factoryType = SellaVan.Core.Variables.FactoryTypes[index];
                // Each marked type needs a public parameterless constructor and must implement
                // IVariableFactory, or the cast below fails; any such exception surfaces as a
                // TypeInitializationException on first use.
                Object instance = Activator.CreateInstance(factoryType);
                SellaVan.Core.Variables.VariableBuffer[index] = ((SellaVan.Core.Variables.IVariableFactory)instance).Build();
            }
            // Variables and VariableBuffer are the same array, so a write through one shows
            // through the other.
            Variables = SellaVan.Core.Variables.VariableBuffer;
        }
    }
}
