// Namespaces of the program that its files import and that hold nothing in this tree.
namespace GALTENEX.Devices { }
namespace GALTENEX.Strings { }
namespace GALTENEX.Tasks { }
namespace GALTENEX.Upd { }
namespace GALTENEX.Utilities { }
namespace GALTENEX.Utils { }
namespace GALTENEX.UI.AndroidErase { }
namespace GALTENEX.UI.Core.ExUserInterface { }
namespace GALTENEX.UI.DeviceDataBacker { }
namespace GALTENEX.UI.DeviceInfo { }
namespace GALTENEX.UI.Forms.Dialogs { }
namespace GALTENEX.UI.Skin { }
namespace GALTENEX.UI.USBDebugGuide { }
namespace GALTENEX.UI.Views { }
namespace GALTENEX.UI.iOS.Controls { }
namespace GALTENEX.UI.iOS.My { }
