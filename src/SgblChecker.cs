/*
 * Checks a firmware update file and extracts its firmware image. The file holds a 4-byte JSON
 * length, a 16-byte MD5 of the JSON, the JSON itself and then the firmware bytes. sbglCheck
 * verifies the JSON hash, parses the JSON into FwJson, then checks the product name, firmware
 * length, firmware MD5 and that the connected model appears in the adaptable list. Each failed
 * check throws an Exception, so a returned array has passed them all.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using Json = System.Runtime.Serialization.Json;
using System.Linq;
using System.Security.Cryptography;

namespace assistant_tool_v2
{
    class SgblChecker
    {
        /// <summary>
        /// These hold the last file checked and are overwritten on every call.
        /// </summary>
        static byte[] UpDateFile;
        static int JsonLength;
        static string JsonMd5;
        const int JesonHeaderLength = sizeof(int);
        const int JesonMd5Length = 16;


        public static byte[] sbglCheck(string fileName)
        {
            //sgblファイルかどうか
            if (fileName.EndsWith(".sgbl"))
            {

                //ファイル読み込み
                UpDateFile = File.ReadAllBytes(fileName);

                //jsonファイルの長さ取得
                Byte[] length = new byte[JesonHeaderLength];
                Array.Copy(UpDateFile, 0, length, 0, JesonHeaderLength);
                // The length is read in machine byte order; a negative value makes the allocation
                // below throw, and one past the file's end makes the copy throw.
                JsonLength = BitConverter.ToInt32(length, 0);

                //json側のmd5取得
                byte[] md5 = new byte[JesonMd5Length];
                Array.Copy(UpDateFile, JesonHeaderLength, md5, 0, JesonMd5Length);
                // BitConverter.ToString gives uppercase hex pairs, matching the form of the
                // computed hash it is compared with below.
                JsonMd5 = BitConverter.ToString(md5).Replace("-", "");

                //jsonファイルのみ
                Byte[] json_only = new byte[JsonLength];
                Array.Copy(UpDateFile, JesonHeaderLength + JesonMd5Length, json_only, 0, JsonLength);

                //jsonファイルのmd5計算
                MD5CryptoServiceProvider jsonMd5 = new MD5CryptoServiceProvider();
                byte[] jsonHash = jsonMd5.ComputeHash(json_only);
                jsonMd5.Clear();

                if (BitConverter.ToString(jsonHash).Replace("-", "") != JsonMd5)
                {
                    throw new Exception("ファイルが破損しています。");
                }
                else
                {
                    //ファームバイナリ側
                    Byte[] fw = new byte[UpDateFile.Length - (JesonHeaderLength + JesonMd5Length + JsonLength)];
                    Array.Copy(UpDateFile, JesonHeaderLength + JesonMd5Length + JsonLength, fw, 0, UpDateFile.Length - (JesonHeaderLength + JesonMd5Length + JsonLength));


                    //末尾が0かチェック
                    if (json_only[json_only.Length - 1] == 0)
                    {
                        FwJson json;
                            using (Stream stream = new MemoryStream(json_only))
                            {
                                Json.DataContractJsonSerializer serializer = new Json.DataContractJsonSerializer(typeof(FwJson));
                                json = (FwJson)serializer.ReadObject(stream);
                            }

                        //jsonファイルの製品名チェック
                        if (json.product != "OKUDAKE")
                        {
                            throw new Exception("この製品のファームウェアではありません。");
                        }
                        //バイナリファイルの長さチェック
                        if (fw.Length != json.fw_length)
                        {
                            throw new Exception("ファイルが破損しています。");
                        }
                        //バイナリ側md5チェック
                        MD5CryptoServiceProvider fwMd5 = new MD5CryptoServiceProvider();
                        byte[] fwHash = fwMd5.ComputeHash(fw);
                        fwMd5.Clear();

                        // The computed hash is lowercased, so fw_md5 in the JSON must be lowercase
                        // hex to match.
                        if (BitConverter.ToString(fwHash).Replace("-", "").ToLower() != json.fw_md5)
                        {
                            throw new Exception("ファイルが破損しています。");
                        }

                        //接続機器の型番
                        string productname = MainForm.ModelNumber.Replace("SC-", "").Replace("\r", "");
                        if (json.adaptable.Contains(productname))
                        {
                            return fw;
                        }
                        else if (json.adaptable.First().Contains("COK"))
                        {
                            throw new Exception("対象バージョンのファームウェアではありません。\n対応したファームウェアを入手してください。");
                        }
                        else if (json.adaptable.First().Contains("POK"))
                        {
                            throw new Exception("親機のファームウェアが選択されています。");
                        }
                    }
                    throw new Exception("ファイルが破損しています。");
                }
            }
            else
            {
                // The extension test is case-sensitive, so a name ending in ".SGBL" is rejected
                // here.
                throw new Exception("ファイルの形式が間違っています。");
            }
        }
    }

    /// <summary>
    /// DataContractJsonSerializer fills these properties by the listed key names; a key absent from
    /// the JSON leaves the property at null or zero.
    /// </summary>
    [DataContractAttribute]
    class FwJson
    {
        [DataMemberAttribute(Name = "product")]
        public string product { get; set; }

        [DataMemberAttribute(Name = "fw_version")]
        public FwVersion fw_version { get; set; }

        [DataMemberAttribute(Name = "date")]
        public string date { get; set; }

        [DataMemberAttribute(Name = "fw_type")]
        public string fw_type { get; set; }

        [DataMemberAttribute(Name = "adaptable")]
        public string[] adaptable { get; set; }

        [DataMemberAttribute(Name = "fw_md5")]
        public string fw_md5 { get; set; }

        [DataMemberAttribute(Name = "fw_length")]
        public int fw_length { get; set; }
    }

    [DataContractAttribute]
    class FwVersion
    {

        [DataMemberAttribute(Name = "major")]
        public int major { get; set; }

        [DataMemberAttribute(Name = "minor")]
        public int minor { get; set; }

    }
}
