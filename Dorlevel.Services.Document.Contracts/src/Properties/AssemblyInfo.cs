using System.Runtime.CompilerServices;

// The document service fills the members that clients may not set (ids, states, versions, stamps).
[assembly: InternalsVisibleTo("Dorlevel.Services.Document.Service")]
