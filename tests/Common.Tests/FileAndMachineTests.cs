/*
 * Tests for helpers that touch the file system and the network: naming and creating temp files,
 * and reading this machine's IP address.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using Common;
using Xunit;

namespace Common.Tests
{
    public class FileAndMachineTests
    {
        [Fact]
        public void GetTempFileNameRemovesAFileAlreadyThere()
        {
            string path = Path.Combine(Path.GetTempPath(), "CommonTestsReport.txt");
            // A leftover file is written first, so the test can see getTempFileName delete it
            // while still returning the same path in the temp folder.
            File.WriteAllText(path, "old");

            Assert.Equal(path, Utility.getTempFileName("CommonTestsReport", "txt"));
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void GetTempTxtFileNameCreatesTheFile()
        {
            string path = Utility.getTempTxtFileName();

            Assert.True(File.Exists(path));
            // The name ends in an upper-case .TXT. The test deletes the file afterwards.
            Assert.EndsWith(".TXT", path);
            File.Delete(path);
        }

        [Fact]
        public void GetSysFullIPAddressIsOneOfThisMachinesAddresses()
        {
            IPAddress[] addresses = Dns.GetHostEntry(Dns.GetHostName()).AddressList;

            // Any address of the host passes, so the test does not depend on which one the method
            // picks.
            Assert.Contains(Utility.getSysFullIPAddress(), addresses.Select(a => a.ToString()));
        }
    }
}
