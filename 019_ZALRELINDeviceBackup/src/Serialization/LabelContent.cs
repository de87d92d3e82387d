/*
 * Wraps the array of contact property label records kept as one list.
 */
using System.Reflection;

namespace ZALRELIN.Device.Backup.Serialization
{
	class LabelContent
	{
		[Obfuscation]
		public ContactPropertyLabelRecord[] Labels;
	}
}
