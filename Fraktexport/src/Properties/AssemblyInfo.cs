using System.Runtime.CompilerServices;

// The tests call the program's internal helpers (e.g. PackageTranslator's lookups).
[assembly: InternalsVisibleTo("Fraktexport.Tests")]
