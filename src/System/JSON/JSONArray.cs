/*
 * A List<object> that renders itself as a JSON array through JSONConvert. String items are passed
 * through JSONEncode.StrEncodeForDeserialize as they are added.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
namespace System.JSON
{
    /// <summary>
    /// 用于表示JSON格式的数组类
    /// </summary>
    public class JSONArray : List<object>
    {
        /// <summary>
        /// 添加指定的数据到对象里
        /// </summary>
        /// <param name="item">数据</param>
        public new void Add(object item)
        {
            // The item must not be null, since GetType is called on it. Only values whose type is
            // named String are re-encoded; others are stored as given.
            Type type = item.GetType();
            if (type.Name == "String")
            {
                item = JSONEncode.StrEncodeForDeserialize(item.ToString());
            }
            // Because Add hides rather than overrides, a call through a List<object> reference, or
            // AddRange, skips the encoding.
            base.Add(item);
        }
        /// <summary>
        /// 将自身格式化为JSON的字符串
        /// </summary>
        /// <returns>JSON字符串</returns>
        public override string ToString()
        {
            return JSONConvert.SerializeArray(this);
        }
        /// <summary>
        /// 将JSON格式数据反序列化为对象
        /// </summary>
        /// <param name="json">JSON字符串</param>
        /// <returns>数组对象</returns>
        public JSONArray FromObject(string json)
        {
            return JSONConvert.DeserializeArray(json);
        }
    }
}
