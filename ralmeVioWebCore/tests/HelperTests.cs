/*
 * Tests small helpers directly, without the web host: two encryption round trips, string and
 * dictionary extensions, enum parsing by name, phone formatting, AttachedFile's cached content and
 * ShareThisService's link building.
 */
using System.Collections.Generic;
using System.IO;
using ralmeVio.Data;
using Xunit;

namespace ralmeVio.Web.Core.Tests
{
    public class HelperTests
    {
        [Fact]
        public void EncryptionRoundTrips()
        {
            var text = "Visit on Friday, ümlaut";
            var triple = EncryptDecrypt.Encrypt(text, true);
            var rijndael = Encryptor.Encrypt(text);
            Assert.NotEqual(text, triple);
            // The two helpers must produce different ciphertext for the same text.
            Assert.NotEqual(triple, rijndael);
            Assert.Equal(text, EncryptDecrypt.Decrypt(triple, true));
            Assert.Equal(text, Encryptor.Decrypt(rijndael));
        }

        [Fact]
        public void SmallHelpersReadTheirInput()
        {
            var map = new Dictionary<string, int> { { "a", 1 } };
            // Six results are compared as one object array. A missing key gives 0 from Get and
            // false from HasKey.
            Assert.Equal(new object[] { true, false, 1, 0, true, false },
                new object[] { "0f8fad5b-d9cb-469f-a165-70867728950e".IsGuid(), "0f8fad5b".IsGuid(), map.Get("a"), map.Get("b"), map.HasKey("a"), map.HasKey("b") });
        }

        /// <summary>
        /// Parsing is exact and case-sensitive: "buyer" gives Unknown. A name that is not in an
        /// enum gives that enum's Unknown or NotKnown member.
        /// </summary>
        [Theory]
        [InlineData("Buyer", ContactType.Buyer, EmailType.NotKnown, ContactActivityType.Unknown)]
        [InlineData("Work", ContactType.Unknown, EmailType.Work, ContactActivityType.Unknown)]
        [InlineData("Showing", ContactType.Unknown, EmailType.NotKnown, ContactActivityType.Showing)]
        [InlineData("buyer", ContactType.Unknown, EmailType.NotKnown, ContactActivityType.Unknown)]
        public void KindsAreParsedByExactName(string text, ContactType contact, EmailType email, ContactActivityType activity)
        {
            Assert.Equal(contact, text.ToContactType());
            Assert.Equal(email, text.ToEmailType());
            Assert.Equal(activity, text.ToContactActivityType());
        }

        /// <summary>
        /// Ten digits, after spaces, dots and "+" are stripped, become "(555) 123-4567". The
        /// eleven-digit "1-555-…" comes back unchanged.
        /// </summary>
        [Theory]
        [InlineData("555.123.4567", "(555) 123-4567")]
        [InlineData("+ 555 123 45 67 ", "(555) 123-4567")]
        [InlineData("1-555-123-4567", "1-555-123-4567")]
        public void PhoneNumbersOfTenDigitsAreFormatted(string phone, string expected)
        {
            Assert.Equal(expected, phone.ToFormattedPhoneNumber());
        }

        [Fact]
        public void AttachedFileReadsTheStreamOnce()
        {
            var stream = new MemoryStream(new byte[] { 1, 2, 3 });
            var file = new AttachedFile { FileStream = stream };
            // The first read caches the bytes, so replacing the stream afterwards changes nothing.
            // An empty stream or no stream gives null.
            Assert.Equal(new byte[] { 1, 2, 3 }, file.BinaryContent);
            file.FileStream = new MemoryStream(new byte[] { 9 });
            Assert.Equal(new byte[] { 1, 2, 3 }, file.BinaryContent);
            Assert.Null(new AttachedFile { FileStream = new MemoryStream() }.BinaryContent);
            Assert.Null(new AttachedFile().BinaryContent);
        }

        [Fact]
        public void ShareThisServiceNamesItsImageAndSharer()
        {
            var service = new ShareThisService { name = "facebook" };
            Assert.Equal("facebook_32.png", service.Image);
            Assert.Equal("http://wd.sharethis.com/api/sharer.php?destination=facebook&url=", service.ShareUrl);
        }
    }
}
