// Stands in for the GeneXus runtime: the namespaces that src/ names in its using lines and
// calls nothing from. A namespace with no types does not reach an assembly that references
// this one, so src/Backend.csproj compiles this file itself.
namespace GeneXus.Cache { }
namespace GeneXus.Resources { }
namespace GeneXus.XMLSerializable { }
