/*
 * Tests the cache provider and the settings loader. One test checks that each item type gets its
 * own cache, and that a retention given once still applies to later fetches. The other checks that
 * settings load from a JSON file, or fall back to defaults after the file is deleted.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;
using ZALVATIA.Common.Services.Cache;
using ZALVATIA.Common.Services.Settings;
using ZALVATIA.Common.Shared.Models.Settings.Interfaces;

namespace ZALVATIA.Common.Tests
{
    public class TestSettings : IAppSettings
    {
        public string Name { get; set; } = "default";
    }

    public class ServicesTests
    {
        [Fact]
        public void OneCacheForEachTypeWithItsOwnRetention()
        {
            CacheProviderService provider = new CacheProviderService();
            provider.GetCache<object>(TimeSpan.FromMilliseconds(1)).Add("a", "gone");
            provider.GetCache<string>().Add("a", "kept");
            // Sleeping 50 ms outlasts the object cache's 1 ms retention, while the string cache,
            // given no retention, keeps its own "a".
            Thread.Sleep(50);

            Assert.Equal("kept", provider.GetCache<string>().Get("a"));
            Assert.Null(provider.GetCache<object>().Get("a"));
        }

        [Fact]
        public void LoadsTheFileOrTheDefaults()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "{\"Name\":\"loaded\"}");

            Assert.Equal("loaded", AppSettingsService<TestSettings>.LoadFromFile(file).Name);
            // Once the file is gone, LoadFromFile must yield settings whose Name keeps its
            // initializer value.
            File.Delete(file);
            Assert.Equal("default", AppSettingsService<TestSettings>.LoadFromFile(file).Name);
        }
    }
}
