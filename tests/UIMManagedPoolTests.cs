/*
 * Exercises the generic pool registry, using string-keyed dictionaries of ints as the pools:
 * registering pools by name, adding entries to a named pool, looking pools and entries up,
 * removing a key across pools, and tracing every entry. xUnit creates a new instance of the test
 * class for each test, so each test starts with its own empty _Pools.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Autodesk.UIModel;
using Xunit;

namespace UIModel.Tests
{
    public class UIMManagedPoolTests
    {
        private readonly UIMManagedPool<Dictionary<string, int>, string, int> _Pools = new UIMManagedPool<Dictionary<string, int>, string, int>();

        [Fact]
        public void FirstRegistrationWins()
        {
            Dictionary<string, int> first = new Dictionary<string, int>();
            _Pools.RegisterPool("Extrude", first);
            // Registering the same pool name a second time is expected to be ignored, and so is
            // registering the same entry key again, so the first dictionary and the value 1 stay.
            _Pools.RegisterPool("Extrude", new Dictionary<string, int>());
            _Pools.RegisterPoolEntry("Extrude", "Distance", 1);
            _Pools.RegisterPoolEntry("Extrude", "Distance", 2);

            Assert.Same(first, _Pools.FindPool("Extrude"));
            Assert.Equal(1, _Pools.FindPoolEntry("Extrude", "Distance"));
        }

        [Fact]
        public void EntriesGoOnlyIntoRegisteredPools()
        {
            _Pools.RegisterPoolEntry("Revolve", "Angle", 90);

            Assert.Null(_Pools.FindPool("Revolve"));
            // A pool that was never registered looks up as null, and its entry as default(int),
            // which is 0. The entry registered above was dropped rather than creating the pool.
            Assert.Equal(0, _Pools.FindPoolEntry("Revolve", "Angle"));
        }

        [Fact]
        public void UnRegisterPoolEntryRemovesTheKeyFromEveryPool()
        {
            _Pools.RegisterPool("Extrude", new Dictionary<string, int>());
            _Pools.RegisterPool("Revolve", new Dictionary<string, int>());
            _Pools.RegisterPoolEntry("Extrude", "Distance", 1);
            _Pools.RegisterPoolEntry("Revolve", "Distance", 2);
            _Pools.RegisterPoolEntry("Revolve", "Angle", 90);

            // Removal takes only the entry key and no pool name, so it acts on every pool. Extrude
            // ends up empty, while Revolve keeps Angle.
            _Pools.UnRegisterPoolEntry("Distance");

            Assert.Empty(_Pools.FindPool("Extrude"));
            Assert.Equal(new[] { "Angle" }, _Pools.FindPool("Revolve").Keys);
        }

        [Fact]
        public void DumpPoolsTracesEveryEntry()
        {
            _Pools.RegisterPool("Extrude", new Dictionary<string, int>());
            _Pools.RegisterPoolEntry("Extrude", "Distance", 1);
            _Pools.RegisterPoolEntry("Extrude", "Taper", 5);
            StringWriter output = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener(output);
            // DumpPools writes through Trace, so a listener that captures into a StringWriter is
            // attached only for the call. The finally removes it so it does not stay in the
            // process-wide Trace.Listeners for later tests.
            Trace.Listeners.Add(listener);
            try
            {
                _Pools.DumpPools();
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }

            // Each entry is expected as a line of the form "pool: key = value".
            Assert.Contains("Extrude: Distance = 1", output.ToString());
            Assert.Contains("Extrude: Taper = 5", output.ToString());
        }
    }
}
