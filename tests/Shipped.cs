using System;
using System.IO;

// Compiled into the test assemblies that read the models shipped with the program (see their .csproj).

/// <summary>
/// What ships beside the program, found from the test assembly's folder up to the solution.
/// </summary>
public static class Shipped
{
	public static string ModelsFolder()
	{
		DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
		while (!File.Exists(Path.Combine(d.FullName, "GreatBudget.sln")))
			d = d.Parent;
		return Path.Combine(d.FullName, "Greatbudget", "Models");
	}
}
