// Namespaces of the device libraries that their files import and that hold nothing in this tree.
namespace ZALRELIN.Device.Common { }
namespace ZALRELIN.Device.DataSync { }
namespace ZALRELIN.Device.Events { }
namespace ZALRELIN.Device.Interop.FileSystem { }
namespace ZALRELIN.Device.Market { }
namespace ZALRELIN.Device.MediaConvertor { }
namespace ZALRELIN.Device.MMFS { }
namespace ZALRELIN.Device.Multimedia { }
namespace ZALRELIN.Device.Network { }
namespace ZALRELIN.Device.Services { }
namespace ZALRELIN.Device.Sync { }
namespace ZALRELIN.Device.Utilities { }
namespace ZALRELIN.Device.Wrap { }
