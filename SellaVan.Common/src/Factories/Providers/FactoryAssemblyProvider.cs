/*
 * Discovers factories by reflection once, in the constructor, and then returns the same list on
 * every GetFactories call. Each class that carries FactoryAttribute directly, not through
 * inheritance, is created through its public parameterless constructor and paired with the
 * attribute's FactoryType as its key.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace SellaVan.Common.Factories.Providers {
	public class FactoryAssemblyProvider : IFactoryProvider {

		private readonly IEnumerable<FactoryElement> actionFactories;

		public FactoryAssemblyProvider(Assembly assembly) {
			actionFactories = LoadActionFactoriesFromAssembly(assembly);
		}

		private static IEnumerable<FactoryElement> LoadActionFactoriesFromAssembly(Assembly assembly) {
			var actionFactories = new List<FactoryElement>();

			var types = assembly.GetTypes();
			foreach (Type type in types) {
				var attributes = (FactoryAttribute[])type.GetCustomAttributes(typeof(FactoryAttribute), false);
				if (attributes.Length == 0) {
					continue;
				}
				// A marked type must have a public parameterless constructor and must implement
				// IFactory, because the new instance is cast to IFactory.
				ConstructorInfo constructorInfo = type.GetConstructor(new Type[] { });
				actionFactories.Add(new FactoryElement((IFactory)constructorInfo.Invoke(new object[] { }), attributes[0].FactoryType));
			}
			return actionFactories;
		}

		public IEnumerable<FactoryElement> GetFactories() {
			return actionFactories;
		}


	}
}
