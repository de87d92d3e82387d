/*
 * Mirrors a native audio-metadata record: a size field, eighteen Unicode strings each marshaled as
 * an LPWStr pointer, then three ints and a raw pointer. With sequential layout each field's
 * position follows declaration order, so adding or reordering a field here shifts every later
 * offset.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace ZALRELIN.ThirdParty.Nokia
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	internal struct CONAPI_FILE_AUDIO_METADATA
	{
		public int iSize;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrAlbum;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrAlbumTrack;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrArtist;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrComment;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrComposer;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrCopyright;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrDate;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrDuration;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrGenre;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrOriginalArtist;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrRating;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrTitle;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrUniqueFileId;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrUrl;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrUserUrl;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrVendor;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrYear;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string pstrValue;
		public int iID3Version;
		public int iValue;
		/// <summary>
		/// Byte length of the image data at pJpeg, which stays a raw pointer that the marshaler
		/// does not copy.
		/// </summary>
		public int iJpegLenght;
		public IntPtr pJpeg;
	}
}
