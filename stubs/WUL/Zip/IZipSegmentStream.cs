// Replaces WUL.Zip.IZipSegmentStream (the outside WUL library's split-archive stream contract).
namespace WUL.Zip
{
    /// <summary>A stream that stores an archive in numbered part files.</summary>
    public interface IZipSegmentStream
    {
        /// <summary>True when the archive is split into parts.</summary>
        bool NeedSegment { get; }

        /// <summary>The part the current position falls in.</summary>
        int SegmentIndex { get; }
    }
}
