/*
 * Declares the codes and options used by Android app installs and uninstalls: error codes, install
 * media, option flags and install steps. Values are plain integers, and some names share a value,
 * so comparing by value treats those names as equal.
 */
namespace ZALRELIN.Device.Android
{
    using System;
    using ZALRELIN.Device;

    public enum AndroidAppInstallErrorCode
    {
        /// <summary>
        /// Unknown takes the implicit value 0, the same as Default, so the two compare equal.
        /// </summary>
        Unknown,
        [System.Reflection.Obfuscation(Exclude=true)]
        Default = 0,
        /// <summary>
        /// From here the codes count up by one; the hexadecimal values below continue the same run,
        /// with 0x1f being 31.
        /// </summary>
        Confirm = 1,
        [System.Reflection.Obfuscation(Exclude=true)]
        DeviceOffline = 2,
        [System.Reflection.Obfuscation(Exclude=true)]
        DeviceNotExists = 3,
        [System.Reflection.Obfuscation(Exclude=true)]
        CanceledByUser = 4,
        [System.Reflection.Obfuscation(Exclude=true)]
        InstallCanceledByUser = 5,
        [System.Reflection.Obfuscation(Exclude=true)]
        AlreadyExists = 6,
        [System.Reflection.Obfuscation(Exclude=true)]
        InvalidApk = 7,
        [System.Reflection.Obfuscation(Exclude=true)]
        InvalidUri = 8,
        [System.Reflection.Obfuscation(Exclude=true)]
        InsufficientStorage = 9,
        [System.Reflection.Obfuscation(Exclude=true)]
        DuplicatePackage = 10,
        [System.Reflection.Obfuscation(Exclude=true)]
        NoSharedUser = 11,
        [System.Reflection.Obfuscation(Exclude=true)]
        UpdateIncompatible = 12,
        [System.Reflection.Obfuscation(Exclude=true)]
        SharedUserIncompatible = 13,
        [System.Reflection.Obfuscation(Exclude=true)]
        MissingSharedLibrary = 14,
        [System.Reflection.Obfuscation(Exclude=true)]
        ReplaceCouldntDelete = 15,
        [System.Reflection.Obfuscation(Exclude=true)]
        Dexopt = 16,
        [System.Reflection.Obfuscation(Exclude=true)]
        OlderSdk = 17,
        [System.Reflection.Obfuscation(Exclude=true)]
        ConflictingProvider = 18,
        [System.Reflection.Obfuscation(Exclude=true)]
        NewerSdk = 19,
        [System.Reflection.Obfuscation(Exclude=true)]
        TestOnly = 20,
        [System.Reflection.Obfuscation(Exclude=true)]
        CpuAbiIncompatible = 21,
        [System.Reflection.Obfuscation(Exclude=true)]
        FailedMissingFeature = 22,
        [System.Reflection.Obfuscation(Exclude=true)]
        ContainerError = 23,
        [System.Reflection.Obfuscation(Exclude=true)]
        InvalidInstallLocation = 24,
        [System.Reflection.Obfuscation(Exclude=true)]
        MediaUnavailable = 25,
        [System.Reflection.Obfuscation(Exclude=true)]
        InternalError = 26,
        [System.Reflection.Obfuscation(Exclude=true)]
        InconsistentCertificate = 27,
        [System.Reflection.Obfuscation(Exclude=true)]
        ManifestMalformed = 28,
        [System.Reflection.Obfuscation(Exclude=true)]
        UnexpectedException = 29,
        [System.Reflection.Obfuscation(Exclude=true)]
        NoCertificates = 30,
        [System.Reflection.Obfuscation(Exclude=true)]
        PermissionDenied = 0x1f,
        [System.Reflection.Obfuscation(Exclude=true)]
        VerificationTimeout = 0x20,
        [System.Reflection.Obfuscation(Exclude=true)]
        UnknownSources = 0x21
    }

    public enum AndroidAppInstallMedia
    {
        /// <summary>
        /// Unknown is -1, which keeps it apart from Auto, the zero value.
        /// </summary>
        Unknown = -1,
        Auto = 0,
        Memory = 1,
        SD = 2
    }

    /// <summary>
    /// Flags enum: options are combined with bitwise OR and tested with a mask, so ForceOverwrite
    /// contains both Overwrite and AllowDowngrade.
    /// </summary>
    [Flags]
    public enum AndroidAppInstallOptions
    {
        None = 0,
        Default = 0,
        Overwrite = 1,
        AllowDowngrade = 2,
        ForceOverwrite = 3 // Overwrite | AllowDowngrade
    }

    /// <summary>
    /// Install steps take implicit values from 0 (Upload) to 5 (InstallCanceledByUser).
    /// </summary>
    public enum AndroidAppInstallStep
    {
        Upload,
        Install,
        Confirm,
        InsufficientStorage,
        InvalidUri,
        InstallCanceledByUser
    }

    public enum AndroidAppUninstallErrorCode
    {
        /// <summary>
        /// Unknown and Default are both 0, and no member has the value 1.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude=true)]
        Unknown = 0,
        Default = 0,
        Confirm = 2,
        DeviceOffline = 3,
        DeviceNotExists = 4,
        // Spelling the uninstall task uses for the same code.
        DeviceNotFound = DeviceNotExists,
        [System.Reflection.Obfuscation(Exclude=true)]
        SystemAppNoRoot = 5,
        [System.Reflection.Obfuscation(Exclude=true)]
        SystemAppDeleteApkFailed = 6,
        /// <summary>
        /// RemountBlockFailed has no explicit value and follows SystemAppDeleteApkFailed as 7.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude=true)]
        RemountBlockFailed
    }

    /// <summary>
    /// Flags enum: KeepData is the only bit, and None and Default both mean no options.
    /// </summary>
    [Flags]
    public enum AndroidAppUninstallOptions
    {
        None = 0,
        Default = 0,
        KeepData = 1
    }
}
