/*
 * Checks that PluginCollection keeps its plug-ins in order through array and copy constructors,
 * Insert, enumeration and Remove. Also checks the exceptions it throws for a null item, a missing
 * item, an index on an empty list, and changes made while enumerating.
 */
using System;
using wow_backitupSDK;
using Xunit;

namespace Tests
{
    public class PluginCollectionTests
    {
        [Fact]
        public void HoldsPluginsInOrder()
        {
            // Three separate instances, so Assert.Same can tell the positions apart.
            WoW_Watcher.Core first = new WoW_Watcher.Core(), second = new WoW_Watcher.Core(), third = new WoW_Watcher.Core();
            // Starts as [first, third]. Insert at 1 makes it [first, second, third], which puts
            // third at index 2.
            PluginCollection plugins = new PluginCollection(new GeneralPluginSDK[] { first, third });
            plugins.Insert(1, second);
            Assert.Equal(2, plugins.IndexOf(third));
            Assert.Same(second, plugins[1]);

            // Copying the collection and then taking an array must keep all three in order.
            GeneralPluginSDK[] array = new PluginCollection(plugins).ToArray();
            Assert.Equal(new GeneralPluginSDK[] { first, second, third }, array);
            int seen = 0;
            // Enumeration yields the same order as ToArray.
            foreach (GeneralPluginSDK plugin in plugins)
                Assert.Same(array[seen++], plugin);
            Assert.Equal(3, seen);

            // After Remove, the count drops from 3 to 2.
            plugins.Remove(second);
            Assert.False(plugins.Contains(second));
            Assert.Equal(2, plugins.Count);
            Assert.Empty(new PluginCollection().ToArray());
        }

        [Fact]
        public void RefusesWrongUse()
        {
            PluginCollection plugins = new PluginCollection();
            Assert.Throws<ArgumentNullException>(() => plugins.Add(null));
            Assert.Throws<ArgumentException>(() => plugins.Remove(new WoW_Watcher.Core()));
            // The indexer on an empty list throws instead of returning null.
            Assert.Throws<ArgumentOutOfRangeException>(() => plugins[0]);

            plugins.Add(new WoW_Watcher.Core());
            // Adding inside a foreach over the same collection ends the loop with
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() =>
            {
                foreach (GeneralPluginSDK plugin in plugins)
                    plugins.Add(new WoW_Watcher.Core());
            });
        }
    }
}
