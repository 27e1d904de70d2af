/*
 * Checks that SgblChecker returns the firmware of a well-formed file and rejects each spoiled file
 * with its own message.
 */
using System;
using Xunit;

namespace assistant_tool_v2.Tests
{
    public class SgblCheckerTests
    {
        /// <summary>
        /// Returns the message of whatever exception the check throws, and fails the test if none
        /// is thrown.
        /// </summary>
        static string Error(string path) => Assert.ThrowsAny<Exception>(() => SgblChecker.sbglCheck(path)).Message;

        [Fact]
        public void FileChecksRefuseWhatCannotBeWritten()
        {
            // Static state the checks run against. With it, the default adaptable entry COK002 is
            // accepted.
            MainForm.ModelNumber = "SC-COK002";
            byte[] firmware = Sgbl.Firmware(300);

            Assert.Equal(firmware, SgblChecker.sbglCheck(Sgbl.Write(firmware)));

            Assert.Equal("ファイルの形式が間違っています。", Error(Sgbl.Write(firmware, extension: ".bin")));
            Assert.Equal("ファイルが破損しています。", Error(Sgbl.Write(firmware, badJsonMd5: true)));
            Assert.Equal("この製品のファームウェアではありません。", Error(Sgbl.Write(firmware, product: "OTHER")));
            Assert.Equal("ファイルが破損しています。", Error(Sgbl.Write(firmware, fwLength: 299)));
            Assert.Equal("ファイルが破損しています。", Error(Sgbl.Write(firmware, fwMd5: "00000000000000000000000000000000")));
            // A list without COK002 fails on version, while a P-prefixed entry gets the separate
            // parent-unit message below.
            Assert.StartsWith("対象バージョンのファームウェアではありません。", Error(Sgbl.Write(firmware, adaptable: "\"COK001\",\"COK003\"")));
            Assert.Equal("親機のファームウェアが選択されています。", Error(Sgbl.Write(firmware, adaptable: "\"POK001\"")));
        }
    }
}
