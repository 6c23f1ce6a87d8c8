using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit.Abstractions;

[assembly: Xunit.TestCollectionOrderer("Tests.CollectionOrder", "Tests")]

namespace Tests
{
	// One settings folder (XDG_CONFIG_HOME) for the whole test run: the library keeps the paths it found first.
	static class TestHome
	{
		public static readonly string Path = Create();

		static string Create()
		{
			string home = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "svr-tests-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
			EventHandler clean = (s, e) => { try { Directory.Delete(home, true); } catch (IOException) { } };
			AppDomain.CurrentDomain.DomainUnload += clean;
			AppDomain.CurrentDomain.ProcessExit += clean;
			return home;
		}
	}

	// The program's own start (collection "App") comes last: it initialises the library with the program's name.
	public class CollectionOrder : Xunit.ITestCollectionOrderer
	{
		public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections) => collections.OrderBy(c => c.DisplayName == "App");
	}
}
