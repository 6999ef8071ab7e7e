using System.Runtime.CompilerServices;

// evvotia_db is internal: the example program and the tests reach it through this grant.
[assembly: InternalsVisibleTo("TalmeLin.Ornek")]
[assembly: InternalsVisibleTo("Enterprise.Tests")]
