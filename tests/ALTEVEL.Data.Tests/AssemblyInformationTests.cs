using System;
using ALTEVEL.Data;
using Xunit;

namespace ALTEVEL.Data.Tests
{
    public class AssemblyInformationTests
    {
        [Fact]
        public void ReadsTheAttributesOfTheFirstCallerAndKeepsThemForLaterCallers()
        {
            Assert.Equal("Data Tests Product", AssemblyInformation.ProductName);
            Assert.Equal("Data Tests Company", AssemblyInformation.CompanyName);
            Assert.Equal("1.2.3.4", AssemblyInformation.ProductVersion);
            Assert.Equal("Copyright Data Tests", AssemblyInformation.Copyright);

            // Lazy<T> calls the getter from the framework's own assembly, which has other attributes.
            Func<string> getter = (Func<string>)Delegate.CreateDelegate(
                typeof(Func<string>), typeof(AssemblyInformation).GetProperty("ProductName").GetGetMethod());
            // The framework's assembly is the immediate caller here, so still getting the test
            // product name shows the value was kept from the first read.
            Assert.Equal("Data Tests Product", new Lazy<string>(getter).Value);
        }
    }
}
