// Namespaces of the backup archive that its files import and that hold nothing in this tree.
namespace ZALRELIN.Device.Backup.Archive.ArchiveCatalogStruct { }
namespace ZALRELIN.Device.Backup.Serialization.SqlSchema { }
