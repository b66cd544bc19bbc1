using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CHILKATMAILLib;
using Xunit;

namespace CHILKATMAILLib.Tests
{
    /// <summary>
    /// Any ComImport class will do as the runtime wrapper type of the test's connection point.
    /// </summary>
    [ComImport, Guid("5B0B7C0E-4D7A-4C55-9E5E-2F1C3A9E8D01")]
    internal class ConnectionPointWrapper
    {
    }

    /// <summary>
    /// The component's side: a connection point that keeps the advised sinks by cookie.
    /// </summary>
    public class TestConnectionPoint : UCOMIConnectionPoint
    {
        public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();
        public readonly List<int> Unadvised = new List<int>();
        private int m_intNextCookie = 100;

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            // Pre-increments from 100, so the first cookie is 101 and the tests expect 101, 102,
            // 103 in advise order.
            pdwCookie = ++m_intNextCookie;
            Sinks.Add(pdwCookie, pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            Unadvised.Add(dwCookie);
            Sinks.Remove(dwCookie);
        }

        public void SendPercentDone(int pctDone)
        {
            // Loops over a copy, so a sink that unadvises inside its own callback does not change
            // the dictionary during the loop.
            foreach (object sink in new List<object>(Sinks.Values)) ((_IChilkatMailManEvents)sink).SendPercentDone(pctDone);
        }

        public void ReadPercentDone(int pctDone)
        {
            foreach (object sink in new List<object>(Sinks.Values)) ((_IChilkatMailManEvents)sink).ReadPercentDone(pctDone);
        }

        public void GetConnectionInterface(out Guid pIID) { pIID = typeof(_IChilkatMailManEvents).GUID; }
        public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC) { ppCPC = null; }
        public void EnumConnections(out UCOMIEnumConnections ppEnum) { ppEnum = null; }
    }

    /// <summary>
    /// Hands out a new connection point per lookup, wrapped as a COM object so that the
    /// provider's Marshal.ReleaseComObject works on it.
    /// </summary>
    public class TestConnectionPointContainer : UCOMIConnectionPointContainer
    {
        public readonly List<Guid> LookedUp = new List<Guid>();
        public TestConnectionPoint Current;

        public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
        {
            LookedUp.Add(riid);
            Current = new TestConnectionPoint();
            // GetIUnknownForObject adds a reference that the wrapper from
            // GetTypedObjectForIUnknown does not own, so Release drops it at once. The wrapper
            // type has to be ComImport so that the provider's Marshal.ReleaseComObject accepts the
            // result.
            IntPtr pUnknown = Marshal.GetIUnknownForObject(Current);
            ppCP = (UCOMIConnectionPoint)Marshal.GetTypedObjectForIUnknown(pUnknown, typeof(ConnectionPointWrapper));
            Marshal.Release(pUnknown);
        }

        public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum) { ppEnum = null; }
    }

    public class EventProviderTests : IDisposable
    {
        private readonly TestConnectionPointContainer m_objContainer = new TestConnectionPointContainer();
        private readonly _IChilkatMailManEvents_EventProvider m_objProvider;
        private readonly _IChilkatMailManEvents_Event m_objEvents;
        private readonly List<string> m_lstCalls = new List<string>();

        public EventProviderTests()
        {
            m_objProvider = new _IChilkatMailManEvents_EventProvider(m_objContainer);
            m_objEvents = m_objProvider;
        }

        public void Dispose()
        {
            m_objProvider.Dispose();
        }

        private void OnSend(int pctDone) { m_lstCalls.Add("send " + pctDone); }
        private void OnRead(int pctDone) { m_lstCalls.Add("read " + pctDone); }

        [Fact]
        public void Subscribe_AdvisesOneSinkPerHandlerOnTheEventsConnectionPoint()
        {
            // Nothing is looked up until the first handler is added.
            Assert.Empty(m_objContainer.LookedUp);

            m_objEvents.SendPercentDone += OnSend;
            m_objEvents.SendPercentDone += OnSend;
            m_objEvents.ReadPercentDone += OnRead;

            // One lookup serves all three handlers, because the point is kept while any sink is
            // held.
            Assert.Equal(new[] { new Guid("042F2EF9-2FC7-4759-AC30-DE1BAC01F8F9") }, m_objContainer.LookedUp);
            // The same handler added twice gives two sinks, and both of them fire.
            Assert.Equal(3, m_objContainer.Current.Sinks.Count);

            m_objContainer.Current.SendPercentDone(40);
            m_objContainer.Current.ReadPercentDone(70);
            Assert.Equal(new[] { "send 40", "send 40", "read 70" }, m_lstCalls);
        }

        [Fact]
        public void Unsubscribe_RemovesOnlyTheFirstMatchingSinkOfThatEvent()
        {
            m_objEvents.SendPercentDone += OnSend;
            m_objEvents.ReadPercentDone += OnRead;
            m_objEvents.SendPercentDone += OnSend;
            TestConnectionPoint objPoint = m_objContainer.Current;

            m_objEvents.SendPercentDone -= OnSend;

            // The cookies are 101 send, 102 read and 103 send. The first removal unadvises only
            // 101, so 103 still fires once.
            Assert.Equal(new[] { 101 }, objPoint.Unadvised);
            objPoint.SendPercentDone(10);
            Assert.Equal(new[] { "send 10" }, m_lstCalls);

            m_objEvents.SendPercentDone -= OnSend;
            // The second removal takes the remaining send sink and leaves the read sink.
            Assert.Equal(new[] { 101, 103 }, objPoint.Unadvised);
            Assert.Equal(new[] { 102 }, objPoint.Sinks.Keys);
        }

        [Fact]
        public void LastUnsubscribe_ReleasesTheConnectionPointAndTheNextSubscribeLooksItUpAgain()
        {
            // Removing with no sink held, before the first add and after the last remove, does nothing.
            m_objEvents.ReadPercentDone -= OnRead;
            m_objEvents.SendPercentDone -= OnSend;
            m_objEvents.ReadPercentDone += OnRead;
            TestConnectionPoint objFirstPoint = m_objContainer.Current;

            m_objEvents.ReadPercentDone -= OnRead;
            m_objEvents.ReadPercentDone -= OnRead;
            m_objEvents.SendPercentDone -= OnSend;
            m_objEvents.ReadPercentDone += OnRead;

            // The last removal released the first point, so the next add looked up a new one.
            Assert.Equal(2, m_objContainer.LookedUp.Count);
            Assert.Empty(objFirstPoint.Sinks);
            Assert.NotSame(objFirstPoint, m_objContainer.Current);
            Assert.Single(m_objContainer.Current.Sinks);
        }

        [Fact]
        public void Dispose_UnadvisesEverySinkStillHeld()
        {
            m_objEvents.SendPercentDone += OnSend;
            m_objEvents.ReadPercentDone += OnRead;
            TestConnectionPoint objPoint = m_objContainer.Current;

            m_objProvider.Dispose();

            // Dispose unadvises the sinks in the order they were advised.
            Assert.Equal(new[] { 101, 102 }, objPoint.Unadvised);
            Assert.Empty(objPoint.Sinks);
        }
    }
}
