/*
 * A Dictionary<string, object> that renders itself as a JSON object through JSONConvert. String
 * values are encoded through JSONEncode.StrEncodeForDeserialize as they are added.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
namespace System.JSON
{
    /// <summary>
    /// 用于表示JSON格式的类
    /// </summary>
    public class JSONObject : Dictionary<string, object>
    {
        /// <summary>
        /// 添加指定的键和值到对象里
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="value">值</param>
        public new void Add(string key, object value)
        {
            // The value must be non-null because GetType is called on it. base.Add keeps the
            // Dictionary rule that a duplicate key throws.
            Type type = value.GetType();
            if (type.Name == "String")
            {
                value = JSONEncode.StrEncodeForDeserialize(value.ToString());
            }
            // Since this Add hides the base one, adding or indexing through a Dictionary reference
            // stores strings without encoding.
            base.Add(key, value);
        }
        /// <summary>
        /// 将自身格式化为JSON的字符串
        /// </summary>
        /// <returns>JSON字符串</returns>
        public override string ToString()
        {
            return JSONConvert.SerializeObject(this);
        }
        /// <summary>
        /// 将JSON格式数据反序列化为对象
        /// </summary>
        /// <param name="json">JSON字符串</param>
        /// <returns>对象</returns>
        public static JSONObject FromObject(string json)
        {
            return JSONConvert.DeserializeObject(json);
        }
    }
}
