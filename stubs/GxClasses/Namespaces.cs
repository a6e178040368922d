// Runtime stand-in (see Runtime.cs): namespaces that the generated files import and of which they
// call nothing.
namespace GeneXus.Http.Client { public static class Namespace { } }
namespace GeneXus.Http.Server { public static class Namespace { } }
namespace GeneXus.XMLSerializer { public static class Namespace { } }
namespace GeneXus.XML { public static class Namespace { } }
namespace GeneXus.Security { public static class Namespace { } }
namespace GeneXus.Services { public static class Namespace { } }
namespace GeneXus.Search { public static class Namespace { } }
namespace GeneXus.Storage { public static class Namespace { } }
namespace GeneXus.WebControls.Design { public static class Namespace { } }
