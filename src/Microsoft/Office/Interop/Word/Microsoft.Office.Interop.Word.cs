/*
 * Declares only the parts of Word's object model that the add-in touches: the Application with its
 * Documents collection and five events, the Window with its state, an empty Document, and the
 * delegate types for those events. Each type carries ComImport with its GUID and a TypeIdentifier,
 * so at run time it is matched to Word's own type by identity rather than by assembly. Calls and
 * event hookups go through the declared dispatch ids.
 */
namespace Microsoft.Office.Interop.Word
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security.Permissions;

    /// <summary>
    /// Only Count is declared; Connect compares it with 1 to tell whether an event concerns the
    /// only open document.
    /// </summary>
    [DefaultMember("Item"), Guid("0002096C-0000-0000-C000-000000000046"), TypeIdentifier, ComImport]
    public interface Documents : IEnumerable
    {
        [DispId(2)]
        int Count { get; }
    }
}

namespace Microsoft.Office.Interop.Word
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Cancel is marked In and Out, so a value a handler assigns travels back to Word; Connect's
    /// handler leaves it untouched.
    /// </summary>
    [TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.ApplicationEvents4_DocumentBeforeCloseEventHandler")]
    public delegate void ApplicationEvents4_DocumentBeforeCloseEventHandler([In, MarshalAs(UnmanagedType.Interface)] Document Doc, [In, Out] ref bool Cancel);
}

namespace Microsoft.Office.Interop.Word
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.ApplicationEvents4_DocumentOpenEventHandler")]
    public delegate void ApplicationEvents4_DocumentOpenEventHandler([In, MarshalAs(UnmanagedType.Interface)] Document Doc);
}

namespace Microsoft.Office.Interop.Word
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// WindowActivate, WindowDeactivate and WindowSize share this Document-and-Window shape;
    /// Connect reads only Wn.WindowState from it.
    /// </summary>
    [TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.ApplicationEvents4_WindowActivateEventHandler")]
    public delegate void ApplicationEvents4_WindowActivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] Document Doc, [In, MarshalAs(UnmanagedType.Interface)] Window Wn);
}

namespace Microsoft.Office.Interop.Word
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.ApplicationEvents4_WindowDeactivateEventHandler")]
    public delegate void ApplicationEvents4_WindowDeactivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] Document Doc, [In, MarshalAs(UnmanagedType.Interface)] Window Wn);
}

namespace Microsoft.Office.Interop.Word
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.ApplicationEvents4_WindowSizeEventHandler")]
    public delegate void ApplicationEvents4_WindowSizeEventHandler([In, MarshalAs(UnmanagedType.Interface)] Document Doc, [In, MarshalAs(UnmanagedType.Interface)] Window Wn);
}

namespace Microsoft.Office.Interop.Word
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Connect tests only for wdWindowStateMinimize (2), so normal (0) and maximized (1) are
    /// treated alike.
    /// </summary>
    [TypeIdentifier("00020905-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Word.WdWindowState")]
    public enum WdWindowState
    {
        wdWindowStateMaximize = 1,
        wdWindowStateMinimize = 2,
        wdWindowStateNormal = 0
    }
}

namespace Microsoft.Office.Interop.Word
{
    using System.CodeDom.Compiler;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security.Permissions;

    [DefaultMember("Caption"), ComImport, TypeIdentifier, Guid("00020962-0000-0000-C000-000000000046")]
    public interface Window
    {
        /// <summary>
        /// Read through dispatch id 11 on the Window; a setter is declared, but Connect only reads
        /// the state.
        /// </summary>
        [DispId(11)]
        WdWindowState WindowState { get; [param: In] set; }
    }
}

namespace Microsoft.Office.Interop.Word
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// No members are declared; the handlers only pass the document along.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("0002096B-0000-0000-C000-000000000046")]
    public interface Document
    {
    }
}

namespace Microsoft.Office.Interop.Word
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Only Documents and the events the add-in subscribes to are declared; the events' dispatch
    /// ids are those of ApplicationEvents4.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("00020970-0000-0000-C000-000000000046")]
    public interface Application
    {
        /// <summary>
        /// Documents and DocumentBeforeClose both use id 6, but the property belongs to the
        /// Application interface and the event to the events interface, so the two ids do not
        /// collide.
        /// </summary>
        [DispId(6)]
        Documents Documents { get; }
        [DispId(4)]
        event ApplicationEvents4_DocumentOpenEventHandler DocumentOpen;
        [DispId(6)]
        event ApplicationEvents4_DocumentBeforeCloseEventHandler DocumentBeforeClose;
        [DispId(10)]
        event ApplicationEvents4_WindowActivateEventHandler WindowActivate;
        [DispId(11)]
        event ApplicationEvents4_WindowDeactivateEventHandler WindowDeactivate;
        /// <summary>
        /// The ids 4, 6, 10, 11 and 25 must match Word's event interface, since += hooks a handler
        /// to whichever event carries its id.
        /// </summary>
        [DispId(25)]
        event ApplicationEvents4_WindowSizeEventHandler WindowSize;
    }
}
