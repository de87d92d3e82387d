/*
 * Declares P/Invoke signatures and struct layouts used to read another Windows process's command
 * line from its memory. GetProcessCmdLine chains them: NtQueryInformationProcess returns the PEB
 * address, and ReadProcessMemory copies the PEB. It then copies the process-parameters block the
 * PEB points to, and finally the UTF-16 command-line buffer that block describes. The structs are
 * filled by raw memory copies, so their field order and sizes must match the native layout. The
 * process handle needs query and memory-read rights.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ZALRELIN.Device.Android {
	internal class NativeMethods {
		/// <summary>
		/// Value 0 asks NtQueryInformationProcess for the basic information block.
		/// </summary>
		public enum ROCESSINFOCLASS: int {
			ProcessBasicInformation = 0
		};

		/// <summary>
		/// Only PebBaseAddress is used, to find the PEB inside the target process.
		/// </summary>
		public struct PROCESS_BASIC_INFORMATION {
			public int ExitStatus;
			public IntPtr PebBaseAddress;
			public IntPtr AffinityMask;
			public int BasePriority;
			public IntPtr UniqueProcessId;
			public IntPtr InheritedFromUniqueProcessId;
		}

		/// <summary>
		/// Length and MaximumLength count bytes, not characters, and Buffer is an address in the
		/// target process, not in this one.
		/// </summary>
		public struct UNICODE_STRING {
			public UInt16 Length;
			public UInt16 MaximumLength;
			public IntPtr Buffer;
		}

		/// <summary>
		/// Only ProcessParameters is read from this struct; the fields before it exist to put it at
		/// the right offset.
		/// </summary>
		public struct PEB {
			public Int32 AllocationSize;
			public IntPtr Unknown1;
			public IntPtr ProcessHinstance;
			public IntPtr ListDlls;
			public IntPtr ProcessParameters;
			public Int32 Unknown2;
			public IntPtr Heap;
		}
		/// <summary>
		/// The fixed-size array needs an unsafe struct; only CommandLine is read from this layout.
		/// </summary>
		public unsafe struct PROCESS_PARAMETERS {
			public Int32 AllocationSize;
			public Int32 ActualSize;
			public Int32 Flags; // 0x00000001 — Process parameters are normalized
			public Int32 Unknown1;
			public UNICODE_STRING Unknown2;
			public IntPtr InputHandle;
			public IntPtr OutputHandle;
			public IntPtr ErrorHandle;
			public UNICODE_STRING CurrentDirectory;
			public IntPtr CurrentDirectoryHandle;
			public UNICODE_STRING SearchPaths;
			public UNICODE_STRING ApplicationName;
			public UNICODE_STRING CommandLine;
			public IntPtr EnvironmentBlock;
			public fixed int Unknown[9];
			public UNICODE_STRING		Unknown3	;//——— BUFFER
			public UNICODE_STRING		Unknown4	;//——— BUFFER
			public UNICODE_STRING		Unknown5		;//——— BUFFER			
			public UNICODE_STRING Unknown6;

		}

		/// <summary>
		/// Returns an NTSTATUS, where 0 means success.
		/// </summary>
		[DllImport("ntdll")]
		public static extern int NtQueryInformationProcess(IntPtr ProcessHandle, ROCESSINFOCLASS InformationClass, out PROCESS_BASIC_INFORMATION  ProcessInformation, int ProcessInformationLength, out int ReturnLength);


		[DllImport("kernel32.dll")]
		public static extern bool ReadProcessMemory(IntPtr hProcess, IntPtr lpBaseAddress, IntPtr lpBuffer, int nSize, out int lpNumberOfBytesRead);


		/// <summary>
		/// The StringBuilder overload marshals the buffer as wide characters, which matches the
		/// UTF-16 command line.
		/// </summary>
		[DllImport("kernel32.dll")]
		public static extern Boolean ReadProcessMemory(IntPtr hProcess, IntPtr lpBaseAddress, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpBuffer, int nSize, out int lpNumberOfBytesRead);

		[DllImport("kernel32.dll")]
		public static extern Boolean WriteProcessMemory(IntPtr hProcess, IntPtr lpBaseAddress, IntPtr lpBuffer, int nSize, out int vNumberOfBytesRead);


		[DllImport("kernel32.dll")]
		public static extern bool ReadProcessMemory(IntPtr hProcess, IntPtr lpBaseAddress, out PEB lpBuffer, int nSize, out int lpNumberOfBytesRead);

		[DllImport("kernel32.dll")]
		public static extern bool ReadProcessMemory(IntPtr hProcess, IntPtr lpBaseAddress, out PROCESS_PARAMETERS lpBuffer, int nSize, out int lpNumberOfBytesRead);
		

		public static bool GetProcessCmdLine(IntPtr hProcess, out string commandLine)
		{
			commandLine = string.Empty;

			int dwBytesRead, dwReadLength;
			bool bResults = false;

			// Get the process information				
			int iReturnLen;
			PROCESS_BASIC_INFORMATION iStructPbi = new PROCESS_BASIC_INFORMATION();
			int ret = NtQueryInformationProcess(hProcess, ROCESSINFOCLASS.ProcessBasicInformation, out iStructPbi, System.Runtime.InteropServices.Marshal.SizeOf(iStructPbi), out iReturnLen);
			// Any nonzero status ends the lookup with false and commandLine left empty.
			if (ret != 0)
				return false;

			// Get the PEB
			PEB Peb = new PEB();
			if (!ReadProcessMemory(hProcess, iStructPbi.PebBaseAddress, out Peb, System.Runtime.InteropServices.Marshal.SizeOf(Peb), out dwBytesRead))
			{ return false; }
			
			// Get the Rtl_User_Parameters
			PROCESS_PARAMETERS proc_Params = new PROCESS_PARAMETERS();
			if (!ReadProcessMemory(hProcess, Peb.ProcessParameters, out proc_Params, System.Runtime.InteropServices.Marshal.SizeOf(proc_Params), out dwBytesRead))
			{ return false; }

			// Get the CommandLine
			IntPtr ip_commandLine = proc_Params.CommandLine.Buffer;
			dwReadLength = proc_Params.CommandLine.Length;
			// Capacity is half the byte length because each UTF-16 character takes 2 bytes; a
			// 40-byte Length gives room for 20 characters.
			StringBuilder commandLineBld = new StringBuilder(dwReadLength / 2);
			bResults = ReadProcessMemory(hProcess, ip_commandLine, commandLineBld, dwReadLength, out dwBytesRead);
			// On a failed read, commandLine keeps the empty string set at the start.
			if(bResults)
				commandLine = commandLineBld.ToString();
			return bResults;

		}
	}
}
