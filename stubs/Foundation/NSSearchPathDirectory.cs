// Replacement for the Mac host's Foundation.NSSearchPathDirectory: which standard folder NSSearchPath looks up (Apple's value).
namespace Foundation
{
    public enum NSSearchPathDirectory : ulong
    {
        MusicDirectory = 18,
    }
}
