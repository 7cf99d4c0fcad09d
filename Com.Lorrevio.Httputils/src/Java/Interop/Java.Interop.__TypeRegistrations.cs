/*
 * Registers an empty set of Java package mappings with the type manager and maps Java type names
 * to managed types through Lookup.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string [0],
					new Converter<string, Type> [0]);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			// No mapping for javaType gives null rather than an exception.
			if (managedType == null)
				return null;
			return Type.GetType (managedType);
		}

		public __TypeRegistrations ()
		{
		}
	}
}
