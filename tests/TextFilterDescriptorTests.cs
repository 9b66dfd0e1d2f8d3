/*
 * Checks TextFilterDescriptor by compiling the expression it builds over a Row parameter and
 * running it on one Name: contains-matching with and without case sensitivity, and an
 * ArgumentException for a path Row lacks.
 */
using System;
using System.Linq.Expressions;
using solbeBex.Client.Presentation.TelerikSupport.Controls;
using Xunit;

namespace solbeBex.Client.Presentation.Tests
{
    public class TextFilterDescriptorTests
    {
        public class Row
        {
            public string Name { get; set; }
        }

        /// <summary>
        /// Wraps the descriptor's body in a lambda over the same parameter, so each call compiles a
        /// fresh predicate for a single row.
        /// </summary>
        private static bool Matches(TextFilterDescriptor descriptor, string name)
        {
            var row = Expression.Parameter(typeof(Row), "row");
            var filter = Expression.Lambda<Func<Row, bool>>(descriptor.CreateFilterExpression(row), row).Compile();
            return filter(new Row { Name = name });
        }

        [Fact]
        public void WithoutCaseSensitivityContainsIgnoresCase()
        {
            var descriptor = new TextFilterDescriptor("Name", "mei", false);

            Assert.True(Matches(descriptor, "Meier"));
            Assert.False(Matches(descriptor, "Schulz"));
        }

        [Fact]
        public void WithCaseSensitivityContainsKeepsCase()
        {
            // With case kept, "mei" misses "Meier" while "Mei" finds it.
            Assert.False(Matches(new TextFilterDescriptor("Name", "mei", true), "Meier"));
            Assert.True(Matches(new TextFilterDescriptor("Name", "Mei", true), "Meier"));
        }

        [Fact]
        public void PathThatNamesNoPropertyThrows()
        {
            Assert.Throws<ArgumentException>(() => Matches(new TextFilterDescriptor("City", "mei", false), "Meier"));
        }
    }
}
