/*
 * Builds a static table of function items once, on first use of the class, by creating each listed
 * factory type and storing what its Build returns; readers then use the finished array.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using SellaVan.Core;
using SellaVan.Common;
using SellaVan.Core.Common;

namespace Formulas
{
    internal static class FunctionCatalog
    {
        internal static readonly Functions.functionItem[] FunctionItems;
        internal static readonly Type[] AssemblyTypes;
        internal static readonly Type[] FactoryTypes;
        internal static readonly Type[] CandidateTypes;
        internal static readonly int CandidateTypeCount;
        internal static readonly Functions.functionItem[] ItemBuffer;
        internal static int ItemCount;

        static FunctionCatalog()
        {
            AssemblyTypes = typeof(Functions.IFuncionFactory).Assembly.GetTypes();
            FactoryTypes = ArrayModule.Filter<Type>(new Functions.FunctionFactoryFilter(), Functions.AssemblyTypes);
            CandidateTypes = Functions.FactoryTypes;
            // A missing type list stops the constructor here, and any exception thrown in it
            // leaves the class unusable for the rest of the run.
            if (Functions.CandidateTypes == null)
            {
                throw new ArgumentNullException("array");
            }
            CandidateTypeCount = Functions.CandidateTypes.Length;
            ItemBuffer = new Functions.functionItem[Functions.TypeCount];
            int last = Functions.TypeCount - 1;
            for (int i = 0; i <= last; i++)
            {
                Functions.functionItem[] target = Functions.ItemBuffer;
                Type factoryType = Functions.CandidateTypes[i];
                // Each type needs a public parameterless constructor and must implement the
                // factory interface, or the cast below throws.
                object factory = Activator.CreateInstance(factoryType);
                target[i] = ((Functions.IFuncionFactory)factory).Build();
            }
            FunctionItems = Functions.ItemBuffer;
        }
    }
}
