/*
 * Holds the signature metadata that is stored as a JSON header in encrypted files. Serialize and
 * Deserialize use Json.NET with ISO date formatting. Deserialize copies the parsed values onto the
 * existing instance through an EmitMapper mapping that ignores Criteria, UserPlatformID and ID.
 * UserPlatformID is JSON-ignored, but it travels in the serialized Key property in a transformed
 * Base64 form, and ID, which the key derivation uses, simply returns it. Validate checks an
 * optional expression against the instance.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using Newtonsoft.Json;
using EmitMapper;
using EmitMapper.MappingConfiguration;
using System.Linq.Expressions;

namespace DorlaTo.Common.Crypto
{
    /// <summary>
    /// 签名信息
    /// </summary>
    public class SignInfo : DorlaTo.Common.ICore.ISignInfo
    {
        /// <summary>
        /// 序列化签名信息
        /// </summary>
        /// <returns></returns>
        public byte[] Serialize()
        {
            // The UTF-8 JSON bytes are what CryptoService writes after the 4-byte length prefix.
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(this, Formatting.None,
                new JsonSerializerSettings
                {
                    Converters = { new Newtonsoft.Json.Converters.IsoDateTimeConverter() }
                }));
        }

        /// <summary>
        /// 反序列化签名信息
        /// </summary>
        /// <param name="data">序列化签名信息的数据</param>
        public void Deserialize(byte[] data)
        {
            SignInfo signInfo = JsonConvert.DeserializeObject<SignInfo>(Encoding.UTF8.GetString(data),
                new JsonSerializerSettings
                {
                    Converters = { new Newtonsoft.Json.Converters.IsoDateTimeConverter() }
                });

            // The values are copied onto this instance rather than replacing it, so the caller's
            // object reference is the one that gets updated.
            new ObjectMapperManager().GetMapper<SignInfo, SignInfo>(new DefaultMapConfig().IgnoreMembers<SignInfo, SignInfo>(new[] { "Criteria", "UserPlatformID", "ID" })
                )
                .Map(signInfo, this);
        }

        /// <summary>
        /// 验证条件
        /// </summary>
        [JsonIgnore]
        public Expression<Func<SignInfo, bool>> Criteria { get; set; }

        public bool Validate()
        {
            if (Criteria == null) return true;
            // The expression is compiled on every call and then evaluated against this instance. A
            // null Criteria always passes.
            return this.Criteria.Compile().Invoke(this);
        }

        /// <summary>
        /// 用户平台ID
        /// </summary>
        [JsonIgnore]
        public string UserPlatformID { get; set; }

        [JsonIgnore]
        public string ID { get { return UserPlatformID; } }

        /// <summary>
        /// 平台用户账号
        /// </summary>
        public string UserAccount { get; set; }

        /// <summary>
        /// 区域平台ID
        /// </summary>
        public string RegionPlatformID { get; set; }

        /// <summary>
        /// 区域名称
        /// </summary>
        public string RegionName { get; set; }

        /// <summary>
        /// 组织(地区)平台ID
        /// </summary>
        public string OrgPlatformID { get; set; }

        /// <summary>
        /// 组织(地区)名称
        /// </summary>
        public string OrgName { get; set; }

        /// <summary>
        /// 加密开始时间
        /// </summary>
        public DateTime BeginDateTime { get; set; }

        /// <summary>
        /// 加密结束时间
        /// </summary>
        public DateTime EndDateTime { get; set; }

        /// <summary>
        /// 加密资源ID
        /// </summary>
        public string ResPlatformID { get; set; }

        /// <summary>
        /// 加密资源名称
        /// </summary>
        public string ResName { get; set; }

        /// <summary>
        /// 加密资源的版本
        /// </summary>
        public string ResVersion { get; set; }

        /// <summary>
        /// 标签
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// 加密版本
        /// </summary>
        public DorlaTo.Common.ICore.CryptoVersion CryptoVersion { get; set; }

        /// <summary>
        /// 资源一级类型
        /// </summary>
        public string ResMainTyp { get; set; }

        /// <summary>
        /// 资源二级类型
        /// </summary>
        public string ResSubType { get; set; }

        /// <summary>
        /// 开始位置
        /// </summary>
        public int Position { get; set; }
        /// <summary>
        /// 长度
        /// </summary>
        public int Length { get; set; }

        public string Key
        {
            // UserPlatformID's UTF-8 bytes are put through CryptographyHelper.XorByte with a fixed
            // string and then Base64-encoded. The setter reverses these steps. Reading Key while
            // UserPlatformID is null throws from Encoding.GetBytes.
            get { return Convert.ToBase64String(CryptographyHelper.XorByte(Encoding.UTF8.GetBytes(UserPlatformID), "valtetro")); }
            set { UserPlatformID = Encoding.UTF8.GetString(CryptographyHelper.XorByte(Convert.FromBase64String(value), "valtetro")); }
        }

        /// <summary>
        /// 关键字
        /// </summary>
        public string KeyWord { get; set; }
        
    }
}
