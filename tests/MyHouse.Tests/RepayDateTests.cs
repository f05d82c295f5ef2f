using System;
using Xunit;

namespace MyHouse.Tests
{
    public class RepayDateTests
    {
        [Fact]
        public void Sample()
        {
            Assert.Equal(new DateTime(2027, 1, 23), API.API.GetNextRepayDate(new DateTime(2026, 12, 14), 5, 0, 23));
        }
    }
}
