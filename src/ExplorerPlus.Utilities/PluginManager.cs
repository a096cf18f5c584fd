/*
 * Loads an assembly from a file and looks for the first public, non-abstract type that implements
 * a named interface; one method reports whether such a type exists, the other instantiates it
 * through its parameterless constructor, returning false or null for an empty name or a missing
 * file.
 */
using System;
using System.IO;
using System.Reflection;

namespace ExplorerPlus.Utilities
{
	public static class PluginManager
	{
		public static bool IsInterfaceImplemented(string interfaceName,
		                                          string assemblyFile)
		{

			if (interfaceName != string.Empty &&
			    interfaceName != null &&
			    interfaceName.Length > 0 &&
			    File.Exists(assemblyFile)) {
				Assembly assembly = Assembly.LoadFrom(assemblyFile);

				foreach (Type type in assembly.GetTypes()) {
					// The interface name matches without regard to case, so "iplugin" finds
					// IPlugin.
					if (type.IsPublic &&
					    !type.IsAbstract &&
					    type.GetInterface(interfaceName, true) != null) {
						return true;
					}
				}
			}

			return false;
		}

		public static object CreateInstance(string interfaceName,
		                                    string assemblyFile)
		{
			if (interfaceName != string.Empty &&
			    interfaceName != null &&
			    interfaceName.Length > 0 &&
			    File.Exists(assemblyFile)) {
				Assembly assembly = Assembly.LoadFrom(assemblyFile);

				foreach (Type type in assembly.GetTypes()) {
					if (type.IsPublic &&
					    !type.IsAbstract &&
					    type.GetInterface(interfaceName, true) != null) {
						return Activator.CreateInstance(assembly.GetType(type.ToString()));
					}
				}
			}

			return null;
		}
	}
}
