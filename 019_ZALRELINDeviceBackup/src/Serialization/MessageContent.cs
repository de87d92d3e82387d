/*
 * Root of serialized message data, holding the message threads.
 */
namespace ZALRELIN.Device.Backup.Serialization
{
	internal class MessageContent
	{
		[System.Reflection.Obfuscation]
		public MsgThreadRecord[] Threads;
	}
}
