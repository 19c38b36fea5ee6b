// Stand-in for the GeneXus runtime, which can't be had here: namespaces that the generated
// procedures name in a using and that hold nothing they call.
namespace GeneXus.Cryptography { }
namespace GeneXus.Data.NTier.ADO { }
namespace GeneXus.Management { }
namespace GeneXus.Messaging { }
namespace GeneXus.Metadata { }
namespace GeneXus.Search { }
namespace GeneXus.Storage { }
namespace GeneXus.Web { }
namespace GeneXus.WebControls { }
namespace GeneXus.Windows { }
namespace GeneXus.XML { }
