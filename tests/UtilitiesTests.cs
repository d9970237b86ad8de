/*
 * Tests reading and writing files, sending mail and resizing images with the utilities class.
 * Every test works in a fresh temp directory made in the constructor, since xUnit builds the class
 * anew for each test.
 */
using System;
using System.Drawing;
using System.IO;
using Xunit;

namespace Mitenex.Business.Server.Tests
{
    public class UtilitiesTests
    {
        private readonly Utilities utilities = new Utilities();
        private readonly string dir = Path.Combine(Path.GetTempPath(), TestData.Unique("util"));

        public UtilitiesTests()
        {
            Directory.CreateDirectory(dir);
        }

        [Fact]
        public void FilesAreWrittenAndReadBack()
        {
            var path = Path.Combine(dir, "note.txt");
            // Non-ASCII text comes back unchanged.
            Assert.True(utilities.WriteFile("Xin chào", path));
            Assert.Equal("Xin chào", utilities.ReadFile(path));
            // Writing into a missing folder returns false rather than throwing, while reading a
            // missing file throws FileNotFoundException.
            Assert.False(utilities.WriteFile("lost", Path.Combine(dir, "missing", "note.txt")));
            Assert.Throws<FileNotFoundException>(() => utilities.ReadFile(Path.Combine(dir, "none.txt")));
        }

        // services.sh runs the SMTP server that the config names, keeping messages in this Maildir.
        [Fact]
        public void MailReachesTheSmtpServer()
        {
            var subject = TestData.Unique("Welcome");
            // The arguments are recipient, body and subject, as the checks below show: the message
            // found by its subject holds the body.
            utilities.SendMail("ann@test.org", "Hello Ann", subject);
            var message = TestData.Mail(subject);
            Assert.Contains("To: ann@test.org", message);
            Assert.Contains("From: no-reply@mitenex.local", message);
            Assert.Contains("Hello Ann", message);
        }

        [Fact]
        public void ImagesAreResizedAndSaved()
        {
            var path = Path.Combine(dir, "small.png");
            // The 40x20 bitmap is blank, and only the size of the saved file is checked.
            using (var original = new Bitmap(40, 20))
                utilities.ResizeImg(original, 10, 5, path);
            using (var saved = Image.FromFile(path))
                Assert.Equal(new Size(10, 5), saved.Size);
        }
    }
}
