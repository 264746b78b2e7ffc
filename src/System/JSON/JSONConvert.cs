/*
 * Converts between JSON text and JSONObject/JSONArray through JavaScriptSerializer. Serializing
 * hands the object straight to the serializer. Deserializing first parses into a plain Dictionary
 * or ArrayList, then toObject, toArray and toValue call each other recursively so every nested
 * level is rebuilt with the same types. JSONEncode only maps a null string to an empty one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.Script.Serialization;
namespace System.JSON
{
    /// <summary>
    /// JSON格式与JSONObject/JSONArray之间的转换
    /// </summary>
    public static class JSONConvert
    {
        /// <summary>
        /// 将对象格式化为JSON字符串
        /// </summary>
        public static string SerializeObject(JSONObject jsonObject)
        {
            return new JavaScriptSerializer().Serialize(jsonObject);
        }
        /// <summary>
        /// 将数组格式化为JSON字符串
        /// </summary>
        public static string SerializeArray(JSONArray jsonArray)
        {
            return new JavaScriptSerializer().Serialize(jsonArray);
        }
        /// <summary>
        /// 将JSON字符串反序列化为对象
        /// </summary>
        public static JSONObject DeserializeObject(string text)
        {
            return toObject(new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(text));
        }
        /// <summary>
        /// 将JSON字符串反序列化为数组
        /// </summary>
        public static JSONArray DeserializeArray(string text)
        {
            return toArray(new JavaScriptSerializer().Deserialize<ArrayList>(text));
        }

        private static JSONObject toObject(IDictionary<string, object> dictionary)
        {
            JSONObject jsonObject = new JSONObject();
            // Every value goes through toValue, so a nested object or array anywhere below this
            // key is converted before it is stored.
            foreach (KeyValuePair<string, object> pair in dictionary)
            {
                // 经基类添加，值已是反序列化后的原文，不再编码
                ((Dictionary<string, object>)jsonObject).Add(pair.Key, toValue(pair.Value));
            }
            return jsonObject;
        }

        private static JSONArray toArray(IEnumerable list)
        {
            JSONArray jsonArray = new JSONArray();
            foreach (object item in list)
            {
                ((List<object>)jsonArray).Add(toValue(item));
            }
            return jsonArray;
        }

        /// <summary>
        /// Picks the wrapper for one parsed value. Example: {"a":[1,{"b":"x"}]} gives a JSONArray
        /// under "a", holding 1 and a JSONObject whose "b" stays the string "x"; a JSON null stays
        /// null.
        /// </summary>
        private static object toValue(object value)
        {
            // This test must come before the IEnumerable one, because a dictionary is itself
            // enumerable and would otherwise become a JSONArray of key/value pairs.
            if (value is IDictionary<string, object>)
            {
                return toObject((IDictionary<string, object>)value);
            }
            // A string is excluded because it is IEnumerable of chars and would otherwise be split
            // into an array of characters.
            if (value is IEnumerable && !(value is string))
            {
                return toArray((IEnumerable)value);
            }
            return value;
        }
    }

    /// <summary>
    /// JSON字符串值的编码
    /// </summary>
    public static class JSONEncode
    {
        /// <summary>
        /// 把字符串整理为反序列化后能原样取回的形式：null存为空串
        /// </summary>
        public static string StrEncodeForDeserialize(string text)
        {
            // Example: null gives "", and "abc" is returned unchanged.
            return text ?? string.Empty;
        }
    }
}
