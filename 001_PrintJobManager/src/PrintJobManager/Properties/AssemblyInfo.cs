using System.Runtime.CompilerServices;

// The test project drives the internal view models.
[assembly: InternalsVisibleTo("Tests")]
