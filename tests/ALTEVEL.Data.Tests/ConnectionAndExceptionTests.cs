/*
 * Checks that the connection details keep their constructor arguments, with DefaultName built from
 * them. Also checks that PasswordNotSetException has a fixed message and keeps its cause.
 */
using System;
using ALTEVEL.Data;
using ALTEVEL.Data.Exceptions;
using Xunit;

namespace ALTEVEL.Data.Tests
{
    public class ConnectionAndExceptionTests
    {
        [Fact]
        public void ConnectionDetailsHoldTheirValuesAndJoinAddressAndPortForTheName()
        {
            InverterConnectionDetails details = new InverterConnectionDetails("host", 502, 3, true);

            // A single tuple comparison checks all four properties against the constructor
            // arguments, in order.
            Assert.Equal(("host", (ushort)502, (byte)3, true),
                (details.IpAddress, details.Port, details.UssAddress, details.UseUssProtocol));
            // Address and port are joined with a hyphen.
            Assert.Equal("host-502", details.DefaultName);
        }

        [Fact]
        public void PasswordNotSetHasTheFixedMessageAndKeepsTheCause()
        {
            Exception cause = new InvalidOperationException("denied");
            PasswordNotSetException error = new PasswordNotSetException(cause);

            Assert.Equal("The required level password was not set.", error.Message);
            // Assert.Same requires the very same cause object, not just an equal one.
            Assert.Same(cause, error.InnerException);
        }
    }
}
