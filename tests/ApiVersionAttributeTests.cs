/*
 * Checks that an assembly-level ApiVersion stamp reads back through reflection with its name,
 * parsed Guid and version, that AttributeCollection.FromExisting replaces a stamp only when the
 * Guids match, and that a malformed or null identifier throws from the constructor.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using TcHmiSrv.Versioning;
using Xunit;

[assembly: ApiVersion("Tests", "6f1c2d3e-4a5b-4c6d-8e7f-90a1b2c3d4e5", 20151212)]

namespace TcHmiSrv.Versioning.Tests
{
    public class ApiVersionAttributeTests
    {
        [Fact]
        public void StampIsReadBackThroughReflection()
        {
            var stamp = typeof(ApiVersionAttributeTests).Assembly.GetCustomAttribute<ApiVersionAttribute>();
            Assert.Equal("Tests", stamp.Name);
            Assert.Equal(new Guid("6f1c2d3e-4a5b-4c6d-8e7f-90a1b2c3d4e5"), stamp.Identifier);
            Assert.Equal(20151212u, stamp.Version);
        }

        [Fact]
        public void SameGuidIsOneAttribute()
        {
            var guid = Guid.NewGuid().ToString();
            var existing = new AttributeCollection(new ApiVersionAttribute("A", guid, 1));
            // Both stamps share one identifier, so FromExisting treats them as one attribute and
            // keeps only the newer "B".
            var replaced = AttributeCollection.FromExisting(existing, new ApiVersionAttribute("B", guid, 2));
            Assert.Equal("B", ((ApiVersionAttribute)Assert.Single(replaced)).Name);
            // A fresh Guid makes a distinct attribute, so both stamps survive and the count is 2.
            var kept = AttributeCollection.FromExisting(existing, new ApiVersionAttribute("B", Guid.NewGuid().ToString(), 2));
            Assert.Equal(2, kept.Count);
        }

        [Fact]
        public void BadIdentifierThrows()
        {
            Assert.Throws<FormatException>(() => new ApiVersionAttribute("A", "not-a-guid", 1));
            Assert.Throws<ArgumentNullException>(() => new ApiVersionAttribute("A", null, 1));
        }
    }
}
