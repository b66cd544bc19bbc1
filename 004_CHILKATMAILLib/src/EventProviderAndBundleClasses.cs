/*
 * Bridges events from a COM mail component to .NET delegates and declares COM wrapper classes for
 * an email bundle and its factory. The event provider wraps a connection-point container; the
 * first handler added makes it look up one connection point, and every handler added gets its own
 * sink helper, advised on that point and kept with its cookie in one shared list. When the COM
 * side calls a sink's ReadPercentDone or SendPercentDone, the sink forwards the percentage to
 * whichever delegate it holds. Removing a handler unadvises its sink, and once the list would be
 * empty the connection point is released, so the next add starts over. The two ComImport classes
 * have no managed bodies: the runtime dispatches each extern method to the COM object.
 */
using System;

namespace CHILKATMAILLib
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Collections;
    using System.Threading;

    #region _IChilkatMailManEvents_SinkHelper

    /// <summary>
    /// With no class interface generated, COM reaches this sink only through
    /// _IChilkatMailManEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IChilkatMailManEvents_SinkHelper : _IChilkatMailManEvents
    {
        /// <summary>
        /// Cookie returned by Advise; Unadvise needs it to detach exactly this sink and no other.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Only one of the two delegate fields is ever set on a given sink, by whichever add method
        /// created it.
        /// </summary>
        public _IChilkatMailManEvents_ReadPercentDoneEventHandler m_ReadPercentDoneDelegate;
        public _IChilkatMailManEvents_SendPercentDoneEventHandler m_SendPercentDoneDelegate;

        /// <summary>
        /// Called from the COM side for every advised sink, so a sink created for the send event
        /// gets here too and does nothing because its read delegate is null.
        /// </summary>
        public void ReadPercentDone(int pctDone)
        {
            if (null != m_ReadPercentDoneDelegate)
            {
                m_ReadPercentDoneDelegate(pctDone);
            }
        }

        public void SendPercentDone(int pctDone)
        {
            if (null != m_SendPercentDoneDelegate)
            {
                m_SendPercentDoneDelegate(pctDone);
            }
        }

        /// <summary>
        /// Fields start empty and are filled in by the provider only after Advise succeeds.
        /// </summary>
        internal _IChilkatMailManEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ReadPercentDoneDelegate = null;
            m_SendPercentDoneDelegate = null;
        }
    }

    #endregion

    #region _IChilkatMailManEvents_EventProvider

    internal sealed partial class _IChilkatMailManEvents_EventProvider : _IChilkatMailManEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once in the constructor and reused by Init each time the connection point has to be
        /// looked up again.
        /// </summary>
        System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;

        #region Private variables

        /// <summary>
        /// Looks up the connection point and starts an empty sink list; it runs on the first add
        /// and again on the first add after the last sink was removed.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.UCOMIConnectionPoint tmp = null;
            // The interface ID comes from a fixed 16-byte array and selects which connection point
            // of the container is wanted.
            System.Guid var_IID = new Guid(new byte[] { 249, 46, 47, 4, 199, 47, 89, 71, 172, 48, 222, 27, 172, 1, 248, 249 });
            m_ConnectionPointContainer.FindConnectionPoint(ref var_IID, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Holds sinks for both events together, so its count spans read and send handlers alike.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;

        #endregion

        public void add_ReadPercentDone(_IChilkatMailManEvents_ReadPercentDoneEventHandler handler)
        {
            // Locking on the provider serializes all adds and removes, keeping the list, the
            // connection point and Init consistent across threads.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                    Init();
                _IChilkatMailManEvents_SinkHelper sinkHelper = new _IChilkatMailManEvents_SinkHelper();
                int dwCookie = 0;
                // Advise runs before the sink is stored, so if it throws the sink never enters the
                // list.
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_ReadPercentDoneDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_ReadPercentDone(_IChilkatMailManEvents_ReadPercentDoneEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No sink is held before the first add or after the last remove.
                if (null == m_aEventSinkHelpers)
                    return;
                // The count is taken before removal, and the loop breaks right after RemoveAt, so
                // the shifted list is never indexed with the stale count.
                int nCount = m_aEventSinkHelpers.Count;
                for (int index = 0; index < nCount; index++)
                {
                    _IChilkatMailManEvents_SinkHelper sinkHelper = (_IChilkatMailManEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Delegate Equals matches the same target and method; if one handler was added
                    // twice there are two sinks, and one remove detaches only the first.
                    if (null != sinkHelper.m_ReadPercentDoneDelegate && ((sinkHelper.m_ReadPercentDoneDelegate.Equals(handler))))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // nCount is the size before removal: with one read sink and one send sink
                        // it is 2, so removing the read handler keeps the connection point for the
                        // send sink.
                        if (nCount <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            // A null list makes later removes return early and makes the next add
                            // call Init again.
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_ReadPercentDone, but the new sink carries the send delegate.
        /// </summary>
        public void add_SendPercentDone(_IChilkatMailManEvents_SendPercentDoneEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                    Init();
                _IChilkatMailManEvents_SinkHelper sinkHelper = new _IChilkatMailManEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_SendPercentDoneDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search as remove_ReadPercentDone, matching only sinks whose send delegate equals
        /// the handler.
        /// </summary>
        public void remove_SendPercentDone(_IChilkatMailManEvents_SendPercentDoneEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // No sink is held before the first add or after the last remove.
                if (null == m_aEventSinkHelpers)
                    return;
                int nCount = m_aEventSinkHelpers.Count;
                for (int index = 0; index < nCount; index++)
                {
                    _IChilkatMailManEvents_SinkHelper sinkHelper = (_IChilkatMailManEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (null != sinkHelper.m_SendPercentDoneDelegate && ((sinkHelper.m_SendPercentDoneDelegate.Equals(handler))))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // The same list-wide count applies, so a remaining read sink keeps the
                        // connection point alive.
                        if (nCount <= 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        #region Construction

        /// <summary>
        /// The cast throws InvalidCastException if the object does not expose the connection-point
        /// container interface.
        /// </summary>
        public _IChilkatMailManEvents_EventProvider(object connectionPointContainer)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)connectionPointContainer;
        }

        public void Dispose()
        {
            this.Finalize();
            // Suppressing finalization after the explicit Finalize call stops the runtime from
            // running it a second time.
            GC.SuppressFinalize(this);
        }
        #endregion
    }

    #endregion

    #region BundleFactoryClass

    /// <summary>
    /// CoClass BundleFactoryClass wraps COM Class BundleFactory
    /// </summary>
    [ TypeLibType(2), ClassInterface(ClassInterfaceType.None), Guid("A0BDE9CA-F989-4488-A648-1139CB7C63EF")]
    [ComImport]
    public class BundleFactoryClass : IBundleFactory, BundleFactory
    {
        /// <summary>
        /// Runs on the COM object; the returned bundle arrives marshaled as a COM interface.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ChilkatEmailBundle NewBundle();
    }

    #endregion

    #region ChilkatEmailBundleClass

    /// <summary>
    /// CoClass ChilkatEmailBundleClass wraps COM Class ChilkatEmailBundle
    /// </summary>
    [ TypeLibType(18), ClassInterface(ClassInterfaceType.None), Guid("A7EC2CD3-C541-4FD4-9D01-105DC16A4313")]
    [ComImport]
    public class ChilkatEmailBundleClass : IChilkatEmailBundle, ChilkatEmailBundle
    {
        /// <summary>
        /// Each extern member is dispatched to the COM object by its DispId; the int result is
        /// passed back unchanged.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int AddEmail([MarshalAs(UnmanagedType.Interface), In] ChilkatEmail email);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ChilkatEmail GetEmail([In] int index);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int RemoveEmail([MarshalAs(UnmanagedType.Interface), In] ChilkatEmail email);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetXml();
        /// <summary>
        /// The file name goes out as a BSTR; the COM object does any failure handling.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveXml([MarshalAs(UnmanagedType.BStr), In] string filename);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ICkStringArray GetUidls();
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ErrorLogClear();
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnlockComponent([MarshalAs(UnmanagedType.BStr), In] string code);
        /// <summary>
        /// The ordering flag goes to the COM object as a plain int, in the same way for all four
        /// sort methods.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SortBySubject([In] int ascending);
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SortBySender([In] int ascending);
        [DispId(17), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SortByDate([In] int ascending);
        [DispId(18), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SortByRecipient([In] int ascending);
    }
    #endregion
}
