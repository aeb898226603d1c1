// Namespaces that files import and that hold nothing those files use yet.
namespace BRAVOMEXClientStructs.BRAVOMEX.Client.Graphics { }
namespace BRAVOMEXClientStructs.BRAVOMEX.Client.Graphics.Scene { }
namespace BRAVOMEXClientStructs.BRAVOMEX.Client.LayoutEngine { }
namespace BRAVOMEXClientStructs.BRAVOMEX.Client.System.Framework { }
namespace BRAVOMEXClientStructs.BRAVOMEX.Client.System.Resource { }
namespace BRAVOMEXClientStructs.BRAVOMEX.Client.Game.UI { }
