/*
 * Exposes two Objective-C classes, ModuleCommon and ModuleURLManager, to C# by sending Objective-C
 * messages through the typed objc_msgSend and objc_msgSendSuper imports declared in Messaging.
 * Each wrapper class looks up its native class handle and its selector handles once, in static
 * fields. Static methods send to the class object, and instance methods send to the wrapped
 * instance. Constructors set IsDirectBinding so that an instance of a subclass from another
 * assembly is routed through objc_msgSendSuper on SuperHandle. Enum arguments are passed as plain
 * ints, and returned object pointers are wrapped with Runtime.GetNSObject.
 */
using ObjCRuntime;
using Foundation;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DrFoneConnection_Main {
	/// <summary>
	/// The same native entry point is declared several times because each C# extern needs one fixed
	/// parameter list and return type. Each overload must match the argument and return types of
	/// the selector it is used with.
	/// </summary>
	internal class Messaging {
		const string LIBOBJC_DYLIB = "/usr/lib/libobjc.dylib";

		/// <summary>
		/// Used for selectors that take no arguments and return an object pointer, such as init,
		/// getSystemLanName and share.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern IntPtr IntPtr_objc_msgSend (IntPtr receiever, IntPtr selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern IntPtr IntPtr_objc_msgSendSuper (IntPtr receiever, IntPtr selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern IntPtr IntPtr_objc_msgSend_IntPtr (IntPtr receiever, IntPtr selector, IntPtr arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern IntPtr IntPtr_objc_msgSendSuper_IntPtr (IntPtr receiever, IntPtr selector, IntPtr arg1);

		/// <summary>
		/// Used for selectors that take an int and return a BOOL. The int carries a
		/// FunctionModuleID value.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern bool bool_objc_msgSend_int (IntPtr receiver, IntPtr selector, int arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern bool bool_objc_msgSendSuper_int (IntPtr receiver, IntPtr selector, int arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern IntPtr IntPtr_objc_msgSend_int (IntPtr receiver, IntPtr selector, int arg1);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern IntPtr IntPtr_objc_msgSendSuper_int (IntPtr receiver, IntPtr selector, int arg1);

		/// <summary>
		/// Used for buyClickedFuctionID:buyType:, which takes an object pointer followed by an int
		/// enum value.
		/// </summary>
		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSend")]
		public static extern void void_objc_msgSend_IntPtr_int (IntPtr receiver, IntPtr selector, IntPtr arg1, int arg2);

		[DllImport (LIBOBJC_DYLIB, EntryPoint="objc_msgSendSuper")]
		public static extern void void_objc_msgSendSuper_IntPtr_int (IntPtr receiver, IntPtr selector, IntPtr arg1, int arg2);
		/// <summary>
		/// The constructors compare an instance's runtime assembly against this reference to decide
		/// whether to message the object directly or through its superclass.
		/// </summary>
		static internal System.Reflection.Assembly this_assembly = typeof (Messaging).Assembly;
	}
}
namespace Syromex.DrFoneConnection {
	/// <summary>
	/// Binds to the existing native class named ModuleCommon rather than defining a new Objective-C
	/// class.
	/// </summary>
	[Register("ModuleCommon", true)]
	public class ModuleCommon : NSObject {

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly IntPtr class_ptr = Class.GetHandle ("ModuleCommon");

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selDownloadAppWithFunctionId_ = "downloadAppWithFunctionId:";
		/// <summary>
		/// Selector handles are resolved once at type initialization, so each call reuses them
		/// instead of looking the name up again.
		/// </summary>
		static readonly IntPtr selDownloadAppWithFunctionId_Handle = Selector.GetHandle ("downloadAppWithFunctionId:");

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selGetSystemLanName = "getSystemLanName";
		static readonly IntPtr selGetSystemLanNameHandle = Selector.GetHandle ("getSystemLanName");

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selLaunchAppWithFunctionId_ = "launchAppWithFunctionId:";
		static readonly IntPtr selLaunchAppWithFunctionId_Handle = Selector.GetHandle ("launchAppWithFunctionId:");

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selModuleAppPathWithFunctionId_ = "moduleAppPathWithFunctionId:";
		static readonly IntPtr selModuleAppPathWithFunctionId_Handle = Selector.GetHandle ("moduleAppPathWithFunctionId:");


		[Export ("init")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public ModuleCommon (): base (NSObjectFlag.Empty)
		{
			// This is true only when the runtime type comes from this assembly. A subclass
			// declared in another assembly gets false.
			IsDirectBinding = (this.GetType ().Assembly == DrFoneConnection_Main.Messaging.this_assembly);

			if (IsDirectBinding) {
				// Sends init to the already allocated native object, and InitializeHandle adopts
				// whatever pointer init returns.
				InitializeHandle (DrFoneConnection_Main.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				// For a foreign subclass, init goes to the superclass implementation via
				// SuperHandle.
				InitializeHandle (DrFoneConnection_Main.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}
		
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected ModuleCommon (NSObjectFlag t) : base (t)
		{
			// This constructor does not send init, so the deriving class is responsible for
			// initializing the native object.
			IsDirectBinding = (this.GetType ().Assembly == DrFoneConnection_Main.Messaging.this_assembly);
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal ModuleCommon (IntPtr handle) : base (handle)
		{
			// Wraps an existing native object without sending init.
			IsDirectBinding = (this.GetType ().Assembly == DrFoneConnection_Main.Messaging.this_assembly);
		}
		
		public override IntPtr ClassHandle {
			get { return class_ptr; }
		}

		[Export ("downloadAppWithFunctionId:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static bool downloadAppWithFunctionId (FunctionModuleID funId)
		{
			// The enum is sent as its int value. For example, kFunctionModuleID_Repair sends 4. A
			// static call has no instance, so IsDirectBinding plays no part here.
			return DrFoneConnection_Main.Messaging.bool_objc_msgSend_int (class_ptr, selDownloadAppWithFunctionId_Handle, (int) funId);
		}

		[Export ("getSystemLanName")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static NSString getSystemLanName ()
		{
			// A zero pointer from the native side becomes null here. Otherwise the pointer is
			// wrapped as an NSString.
			return Runtime.GetNSObject<NSString> (DrFoneConnection_Main.Messaging.IntPtr_objc_msgSend (class_ptr, selGetSystemLanNameHandle));
		}

		[Export ("launchAppWithFunctionId:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static bool launchAppWithFunctionId (FunctionModuleID funId)
		{
			return DrFoneConnection_Main.Messaging.bool_objc_msgSend_int (class_ptr, selLaunchAppWithFunctionId_Handle, (int) funId);
		}

		[Export ("moduleAppPathWithFunctionId:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static NSString moduleAppPathWithFunctionId (FunctionModuleID funId)
		{
			// This uses the int-argument overload that returns a pointer rather than a bool, and
			// it converts the result the same way as getSystemLanName.
			return Runtime.GetNSObject<NSString> (DrFoneConnection_Main.Messaging.IntPtr_objc_msgSend_int (class_ptr, selModuleAppPathWithFunctionId_Handle, (int) funId));
		}

	}
}


namespace Syromex.DrFoneConnection {

	/// <summary>
	/// Binds to the existing native class named ModuleURLManager.
	/// </summary>
	[Register("ModuleURLManager", true)]
	public class ModuleURLManager : NSObject {

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly IntPtr class_ptr = Class.GetHandle ("ModuleURLManager");

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selBuyClickedFuctionID_BuyType_ = "buyClickedFuctionID:buyType:";
		static readonly IntPtr selBuyClickedFuctionID_BuyType_Handle = Selector.GetHandle ("buyClickedFuctionID:buyType:");

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selObjectForKey_ = "objectForKey:";
		static readonly IntPtr selObjectForKey_Handle = Selector.GetHandle ("objectForKey:");

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selShare = "share";
		static readonly IntPtr selShareHandle = Selector.GetHandle ("share");


		[Export ("init")]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public ModuleURLManager (): base (NSObjectFlag.Empty)
		{
			IsDirectBinding = (this.GetType ().Assembly == DrFoneConnection_Main.Messaging.this_assembly);

			if (IsDirectBinding) {
				InitializeHandle (DrFoneConnection_Main.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (DrFoneConnection_Main.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}
		
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected ModuleURLManager (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = (this.GetType ().Assembly == DrFoneConnection_Main.Messaging.this_assembly);
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		protected internal ModuleURLManager (IntPtr handle) : base (handle)
		{
			IsDirectBinding = (this.GetType ().Assembly == DrFoneConnection_Main.Messaging.this_assembly);
		}
		
		public override IntPtr ClassHandle {
			get { return class_ptr; }
		}

		[Export ("buyClickedFuctionID:buyType:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual void buyClickedFuctionID (NSString strFunctionID, BuyClickedType buyT)
		{
			// The check runs before strFunctionID.Handle is read, so a null argument fails with a
			// clear exception instead of a null dereference.
			if (strFunctionID == null)
				throw new ArgumentNullException ("strFunctionID");
			if (IsDirectBinding) {
				// Passes the string's native handle and the enum as an int. For example,
				// BuyClickedType_Renew sends 1.
				DrFoneConnection_Main.Messaging.void_objc_msgSend_IntPtr_int (this.Handle, selBuyClickedFuctionID_BuyType_Handle, strFunctionID.Handle, (int) buyT);
			} else {
				DrFoneConnection_Main.Messaging.void_objc_msgSendSuper_IntPtr_int (this.SuperHandle, selBuyClickedFuctionID_BuyType_Handle, strFunctionID.Handle, (int) buyT);
			}
		}

		[Export ("objectForKey:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual NSString objectForKey (NSString keyStr)
		{
			// Same null guard as buyClickedFuctionID. keyStr.Handle is only read after the check.
			if (keyStr == null)
				throw new ArgumentNullException ("keyStr");
			if (IsDirectBinding) {
				// The result is typed as NSString by this wrapper. A zero return gives null.
				return Runtime.GetNSObject<NSString> (DrFoneConnection_Main.Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, selObjectForKey_Handle, keyStr.Handle));
			} else {
				return Runtime.GetNSObject<NSString> (DrFoneConnection_Main.Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, selObjectForKey_Handle, keyStr.Handle));
			}
		}

		[Export ("share")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public static NSObject share ()
		{
			// Returns an untyped NSObject. Runtime.GetNSObject picks whichever managed type is
			// registered for the returned native class.
			return Runtime.GetNSObject (DrFoneConnection_Main.Messaging.IntPtr_objc_msgSend (class_ptr, selShareHandle));
		}

	}
}


namespace Syromex.DrFoneConnection {
	/// <summary>
	/// The int underlying type matches the int parameter in the Messaging imports, so the cast
	/// sends the exact numeric value.
	/// </summary>
	public enum BuyClickedType : int {
		BuyClickedType_Buy = 0,
		BuyClickedType_Renew = 1,
	}

	/// <summary>
	/// The values are sent unchanged to the native selectors, so each number here must equal the
	/// native side's numbering. kFunctionModuleID_Invalid is 0.
	/// </summary>
	public enum FunctionModuleID : int {
		kFunctionModuleID_Invalid = 0,
		kFunctionModuleID_Recovery = 1,
		kFunctionModuleID_Transfer = 2,
		kFunctionModuleID_Clone = 3,
		kFunctionModuleID_Repair = 4,
		kFunctionModuleID_Eraser = 5,
		kFunctionModuleID_Unlock = 6,
		kFunctionModuleID_BackupRestore = 7,
		kFunctionModuleID_NewBackupRestore = 8,
	}

}
