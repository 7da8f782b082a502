/*
 * Checks two Wrapper helpers: WrapperMethodCall, whose failed call gives null and a trace line,
 * and Cast, which gives the default value unless the object already has the requested type.
 */
using System;
using SelvatroToCivil3DPlugin;
using Xunit;

namespace PellaNex.Tests
{
    public class WrapperTests
    {
        [Fact]
        public void An_object_that_does_not_implement_the_interface_gives_null_and_a_trace_line()
        {
            using (Cad cad = new Cad())
            {
                // The settings interface is requested while the type and method named are session
                // ones; the call gives null instead of throwing.
                object result = Wrapper.WrapperMethodCall<ISelvatroToCivil3DSettings>(
                    "SelvatroToCivil3DPlugin2017.CSelvatroToCivil3dConnectSessionImpl2017",
                    "OpenSession",
                    new object[] { cad.Drawing.Name });

                Assert.Null(result);
                Assert.Contains("OpenSession failed", cad.Traced);
            }
        }

        [Fact]
        public void Cast_gives_default_for_null_and_for_another_type()
        {
            Assert.Equal(0, Wrapper.Cast<Int32>(null));
            // A boxed long is not converted to Int32, so it gives 0 just as null does.
            Assert.Equal(0, Wrapper.Cast<Int32>(7L));
            Assert.Equal(7, Wrapper.Cast<Int32>(7));
        }
    }
}
