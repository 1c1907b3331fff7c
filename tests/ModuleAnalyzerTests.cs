/*
 * Pins down what ModuleAnalyzer.Analyze returns: a lookup keyed by property name whose entries
 * carry the property type and its attribute types. Nested sample classes supply the cases, one
 * with a static property and one with an override and a hiding property.
 */
using System.ComponentModel.DataAnnotations;
using DORDALIX.Base.Modules;
using Xunit;

namespace DORDALIX.Tests
{
    public class ModuleAnalyzerTests
    {
        private class Sample
        {
            [Required]
            public int Id { get; set; }
            public string Title { get; set; }
            public static bool Shared { get; set; }
        }

        private class Base
        {
            [Required]
            public virtual int V { get; set; }
            public int H { get; set; }
        }

        private class Derived : Base
        {
            public override int V { get; set; }
            public new string H { get; set; }
        }

        [Fact]
        public void AnalyzeListsEachPublicPropertyWithTypeAndAttributes()
        {
            var result = new ModuleAnalyzer().Analyze(typeof(Sample));

            // Three entries show that the static Shared is counted alongside the two instance
            // properties.
            Assert.Equal(3, result.Count);
            Assert.Equal(typeof(int), result["Id"].PropertyType);
            Assert.Equal(new[] { typeof(RequiredAttribute) }, result["Id"].Attributes);
            Assert.Equal(typeof(string), result["Title"].PropertyType);
            Assert.Empty(result["Title"].Attributes);
            Assert.Equal(typeof(bool), result["Shared"].PropertyType);
        }

        [Fact]
        public void AnalyzeKeepsTheShownHiddenPropertyAndInheritedAttributes()
        {
            var result = new ModuleAnalyzer().Analyze(typeof(Derived));

            // Two entries, not three or four: Derived's own string H replaces the hidden int H,
            // and V appears once, still carrying the Required declared only on the base.
            Assert.Equal(2, result.Count);
            Assert.Equal(typeof(string), result["H"].PropertyType);
            Assert.Equal(new[] { typeof(RequiredAttribute) }, result["V"].Attributes);
        }
    }
}
