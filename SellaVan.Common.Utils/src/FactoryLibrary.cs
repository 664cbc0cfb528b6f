/*
 * Keeps a process-wide map from key type to factory; Factory<T> looks up by T itself and returns
 * null when nothing is registered.
 */
using SellaVan.Common.Factories;
using System;
using System.Collections.Generic;

namespace SellaVan.Common.Utils
{
    public static class FactoryLibrary
    {
        private static Dictionary<Type, IFactory> factoryMap = new Dictionary<Type, IFactory>();

        public static void RegisterFactories(IFactoryProvider factoryProvider)
        {
            foreach (FactoryElement factoryElement in factoryProvider.GetFactories())
            {
                // A later registration with the same key replaces the earlier one instead of
                // throwing.
                factoryMap[factoryElement.ElementKey] = factoryElement.Factory;
            }
        }

        public static T Factory<T>() where T : class, IFactory
        {
            if (factoryMap.ContainsKey(typeof(T)))
            {
                return (T)factoryMap[typeof(T)];
            }

            return null;
        }
    }
}
