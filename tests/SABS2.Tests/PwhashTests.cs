using SABS2.Code;
using Xunit;

namespace SABS2.Tests
{
    public class PwhashTests
    {
        [Fact]
        public void Hash_is_sha512_lowercase_hex()
        {
            Assert.Equal("ee26b0dd4af7e749aa1a8ee3c10ae9923f618980772e473f8819a5d4940e0db27ac185f8a0e1d5f84f88bc887fd67b143732c304cc5fa9ad8e6f57f50028a8ff", pwhash.getpwhash("test"));
        }
    }
}
