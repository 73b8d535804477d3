using System;
using System.IO;
using SecretInput.util;
using Xunit;

namespace SecretInput.Tests
{
    public class SecretTests
    {
        const string Text = "account:alice\npassword:p@ss 密码";
        const string Key = "0123456789abcdefEXTRA";
        const string Iv = "fedcba9876543210";
        // openssl enc -aes-128-cbc with key 0123456789abcdef and the IV above
        const string Hex = "B47316DAF7ADAA92D39D7465562FC360FE84AB4691A1696C832397E742433856C6C4ADF40302D8BF7E63B03CC13058D2";

        [Fact]
        public void EncryptGivesUpperHexAndEmptyForShortKey()
        {
            Assert.Equal(Hex, Secret.Encrypt(Text, Key, Iv));
            Assert.Equal("", Secret.Encrypt(Text, "0123456789abcde", Iv));
            Assert.Equal(Text, Secret.Decrypt(Secret.Encrypt(Text, Key), Key, ""));
        }

        [Fact]
        public void DecryptReadsHexBackThroughSeparators()
        {
            Assert.Equal(Text, Secret.Decrypt(Hex, Key, Iv));
            string messy = "b4,73 16\nda\\" + Hex.Substring(8).ToLowerInvariant();
            Assert.Equal(Text, Secret.Decrypt(messy, Key, Iv));
        }

        [Fact]
        public void DecryptGivesEmptyOnShortKeyBadHexOrWrongKey()
        {
            Assert.Equal("", Secret.Decrypt(Hex, "0123456789abcdeX", Iv));
            Assert.Equal("", Secret.Decrypt(Hex, "0123456789abcde", Iv));
            Assert.Equal("", Secret.Decrypt(Hex.Substring(1), Key, Iv));
            Assert.Equal("", Secret.Decrypt("ZZ" + Hex.Substring(2), Key, Iv));
        }

        [Fact]
        public void DebugLogWritesOnlyInDebugMode()
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Secret.Decrypt(Hex, Key, Iv);
            }
            finally
            {
                Console.SetOut(console);
            }
#if DEBUG
            Assert.Equal("#Decrypt 原文=" + Hex + " iv=" + Iv + Environment.NewLine, output.ToString());
#else
            Assert.Equal("", output.ToString());
#endif
        }
    }
}
