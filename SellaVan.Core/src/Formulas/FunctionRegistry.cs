/*
 * The function table as Functions reads it: the fields of FunctionCatalog under the names Functions
 * uses, read while FunctionCatalog's static constructor fills them.
 */
using System;
using SellaVan.Core;

namespace Formulas
{
    internal static class FunctionRegistry
    {
        internal static Functions.functionItem[] allFunctions
        {
            get { return FunctionCatalog.FunctionItems; }
        }

        internal static Type[] assemblyTypes
        {
            get { return FunctionCatalog.AssemblyTypes; }
        }

        internal static Type[] factoryTypes
        {
            get { return FunctionCatalog.FactoryTypes; }
        }

        internal static Type[] candidateTypes
        {
            get { return FunctionCatalog.CandidateTypes; }
        }

        internal static int typeCount
        {
            get { return FunctionCatalog.CandidateTypeCount; }
        }

        internal static Functions.functionItem[] itemBuffer
        {
            get { return FunctionCatalog.ItemBuffer; }
        }
    }
}
