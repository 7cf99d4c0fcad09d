/*
 * Lets the Android TypeManager map Java class names in the com/elnonix/preference package to .NET
 * types. Entries pair a Java name with a managed type name, which is resolved with Type.GetType.
 */
using System;
using System.CodeDom.Compiler;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {
		private static string[] package_com_elnonix_preference_mappings;

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{"com/elnonix/preference"},
					new Converter<string, Type>[]{lookup_com_elnonix_preference_package});
		}

		private static Type Lookup (string[] mappings, string javaType)
		{
			var n = TypeManager.LookupTypeMapping (mappings, javaType);
			// Gives null when no entry matches the Java name.
			return n == null ? null : Type.GetType (n);
		}


		private static Type lookup_com_elnonix_preference_package (string klass)
		{
			// The mapping table is built on the first lookup and reused afterwards.
			if (package_com_elnonix_preference_mappings == null) {
				package_com_elnonix_preference_mappings = new string[]{
					"com/elnonix/preference/BuildConfig:ElnoNix.Preference.BuildConfig",
				};
			}
			return Lookup (package_com_elnonix_preference_mappings, klass);
		}
	}
}
