/*
 * Declares the connection contract an Office host calls on an add-in: the IDTExtensibility2
 * interface and the two enums it passes. Connect implements it and acts only in OnConnection and
 * OnDisconnection. The attributes let these local declarations stand in for the host's own types,
 * matched by GUID and identifier.
 */
namespace Extensibility
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("B65AD801-ABAF-11D0-BB8B-00A0C90F2744"), TypeIdentifier]
    [ComImport]
    public interface IDTExtensibility2
    {
        /// <summary>
        /// The host calls each method by these dispatch ids 1 to 5, so the ids must stay as
        /// declared whatever the order of methods.
        /// </summary>
        [DispId(1)]
        void OnConnection([MarshalAs(UnmanagedType.IDispatch), In] object Application, [In] ext_ConnectMode ConnectMode, [MarshalAs(UnmanagedType.IDispatch), In] object AddInInst, [In] ref Array custom);
        [DispId(2)]
        void OnDisconnection([In] ext_DisconnectMode RemoveMode, [In] ref Array custom);
        [DispId(3)]
        void OnAddInsUpdate([In] ref Array custom);
        [DispId(4)]
        void OnStartupComplete([In] ref Array custom);
        [DispId(5)]
        void OnBeginShutdown([In] ref Array custom);
    }
}

namespace Extensibility
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeIdentifier("ac0714f2-3d04-11d1-ae7d-00a0c90f26f4", "Extensibility.ext_ConnectMode")]
    [Guid("289E9AF1-4973-11D1-AE81-00A0C90F26F4")]
    public enum ext_ConnectMode
    {
        /// <summary>
        /// Members are out of numeric order; only the numbers cross the COM boundary, and Connect
        /// never reads the mode it is given.
        /// </summary>
        ext_cm_AfterStartup = 0,
        ext_cm_CommandLine = 3,
        ext_cm_External = 2,
        ext_cm_Solution = 4,
        ext_cm_Startup = 1,
        ext_cm_UISetup = 5
    }
}

namespace Extensibility
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeIdentifier("ac0714f2-3d04-11d1-ae7d-00a0c90f26f4", "Extensibility.ext_DisconnectMode")]
    [Guid("289E9AF2-4973-11D1-AE81-00A0C90F26F4")]
    public enum ext_DisconnectMode
    {
        /// <summary>
        /// Connect ignores this value, so host shutdown and a user unloading the add-in take the
        /// same path.
        /// </summary>
        ext_dm_HostShutdown = 0,
        ext_dm_SolutionClosed = 3,
        ext_dm_UISetupComplete = 2,
        ext_dm_UserClosed = 1
    }
}
