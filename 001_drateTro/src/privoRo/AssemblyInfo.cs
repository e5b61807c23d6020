using System.Runtime.CompilerServices;

// The tests read the SQL that MySqlInsertUpdate builds.
[assembly: InternalsVisibleTo("drateTro.Tests")]
