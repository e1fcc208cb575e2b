/*
 * Checks GetBetween with present and missing delimiters, and that AppSession.SetData keeps the
 * given lists by reference and advances the update time.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Obsalin.Tests
{
    public class HelperTests
    {
        [Fact]
        public void GetBetweenTakesTheTextBetweenBothDelimiters()
        {
            Assert.Equal("812", StringHelper.GetBetween("+62 (812) 3456 (7890)", "(", ")"));
            // Here the closing delimiter is missing, and in the next case the opening one is, so
            // both return empty.
            Assert.Equal("", StringHelper.GetBetween("+62 (812 3456", "(", ")"));
            Assert.Equal("", StringHelper.GetBetween("+62 812) 3456", "(", ")"));
        }

        [Fact]
        public void SetDataKeepsTheGivenLists()
        {
            var session = new AppSession("locanto", "Locanto", new AppSettings());
            // Starting from MinValue lets the later comparison prove that SetData updated the
            // timestamp.
            session.LastUpdate = DateTime.MinValue;
            var results = new List<Lead>();

            session.SetData(results, null);

            Assert.Same(results, session.Results);
            Assert.Null(session.Logs);
            Assert.True(session.LastUpdate > DateTime.MinValue);
        }
    }
}
