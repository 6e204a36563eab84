using System;
using System.Collections;
using System.Reflection;
using Microsoft.Win32;
using Xunit;

// Compiled into the test assemblies whose tests write the registry (see their .csproj).

/// <summary>
/// Mono keeps a registry write in memory and saves it from a timer three seconds later. A save
/// still under way when xunit unloads the test domain breaks the unload ("Sharing violation" on
/// values.xml, then "Finalization of domain timed out"), so after the collection's last test
/// every pending write is saved at once and the timers find nothing left to do.
/// </summary>
public class RegistrySaved : IDisposable
{
	public void Dispose()
	{
		Type handler = typeof(RegistryKey).Assembly.GetType("Microsoft.Win32.KeyHandler");
		FieldInfo handlers = handler == null ? null : handler.GetField("dir_to_handler", BindingFlags.Static | BindingFlags.NonPublic);
		if (handlers == null)
			return; // not Mono's registry
		lock (handler)
			foreach (object each in new ArrayList(((IDictionary)handlers.GetValue(null)).Values))
				handler.GetMethod("Flush").Invoke(each, null);
	}
}

[CollectionDefinition("Registry")]
public class RegistryCollection : ICollectionFixture<RegistrySaved>
{
}
