// Namespaces the files import (ConfigManager, GeneralPreferences, ServiceManager, Menu, CommonMethods) whose types
// live in the products and back end, not in this library: declared here so the imports resolve.
namespace DataContracts { }
namespace IxtaVel.DataContracts.Common { }
namespace IxtaVel.Trading { }
namespace IxtaVel.Common.WCF { }
namespace IxtaVel.Common.Navigation { }
namespace IxtaVel.Common.WindowsNavigation { }
namespace IxtaVel.Common.ImportClasses { }
namespace IxtaVel.Common.MessageBoxHelper { }
