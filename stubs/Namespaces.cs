// Stand-in for the GeneXus .NET runtime: namespaces that src/ imports and uses nothing of. Empty
// namespaces do not reach another assembly's metadata, so src/ compiles this file itself.
namespace GeneXus.Http { }
namespace GeneXus.Http.Server { }
namespace GeneXus.Services { }
