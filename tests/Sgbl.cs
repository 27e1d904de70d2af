/*
 * Builds deterministic firmware and writes .sgbl files to the temp folder. Each optional parameter
 * of Write spoils one field, so a test can hit a single check of the reader.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace assistant_tool_v2.Tests
{
    /// <summary>
    /// Writes an .sgbl file as SgblChecker reads it: the JSON's length (4 bytes, little-endian), its
    /// MD5, the JSON ending in a NUL byte, then the firmware.
    /// </summary>
    static class Sgbl
    {
        /// <summary>
        /// Byte i is i*7 mod 251, so the content varies by position and a wrong length or hash
        /// shows.
        /// </summary>
        public static byte[] Firmware(int length) => Enumerable.Range(0, length).Select(i => (byte)(i * 7 % 251)).ToArray();

        public static string Write(byte[] firmware, string product = "OKUDAKE", string adaptable = "\"COK002\"",
                                   int? fwLength = null, string fwMd5 = null, bool badJsonMd5 = false, string extension = ".sgbl")
        {
            using (MD5 md5 = MD5.Create())
            {
                // adaptable is pasted raw between the brackets, so callers pass quoted items such
                // as "COK001","COK003". The trailing NUL is counted in the length and covered by
                // the hash.
                string json = "{\"product\":\"" + product + "\",\"fw_version\":{\"major\":2,\"minor\":3},\"date\":\"20261214\",\"fw_type\":\"app\"," +
                              "\"adaptable\":[" + adaptable + "],\"fw_md5\":\"" + (fwMd5 ?? Hex(md5.ComputeHash(firmware))) + "\"," +
                              "\"fw_length\":" + (fwLength ?? firmware.Length) + "}\0";
                byte[] jsonBytes = Encoding.ASCII.GetBytes(json);
                byte[] jsonMd5 = md5.ComputeHash(jsonBytes);
                // Flipping all bits of the first byte makes the stored JSON hash wrong while the
                // JSON itself stays valid.
                if (badJsonMd5) jsonMd5[0] ^= 0xFF;

                string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
                File.WriteAllBytes(path, BitConverter.GetBytes(jsonBytes.Length).Concat(jsonMd5).Concat(jsonBytes).Concat(firmware).ToArray());
                return path;
            }
        }

        static string Hex(byte[] bytes) => BitConverter.ToString(bytes).Replace("-", "").ToLower();
    }
}
