// Namespaces of the product that the first-commit files name in their using lines and of which they
// call nothing: declared here, empty, so those lines compile.
namespace Welririx.Core.Logging { }
namespace Welririx.Core.Logging.Audit { }
namespace Welririx.Core.Reporting { }
namespace Welririx.Core.Utility { }
namespace Welririx.Core.Version { }
namespace Welririx.Core.Workflow { }
namespace Welririx.Core.GIS { }
namespace Welririx.Core.EventManager { }
namespace Welririx.Core.Context { }
namespace Welririx.Core.Privilege { }
namespace Welririx.Core.Data.Paging { }
