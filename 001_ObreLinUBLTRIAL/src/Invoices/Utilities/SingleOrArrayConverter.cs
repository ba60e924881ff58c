/*
 * Lets a JSON property hold either one value or an array while the C# side always works with a
 * List<T>. Reading wraps a lone value in a one-item list, and writing turns a one-item list back
 * into a bare value. So "x" reads as ["x"] and writes back as "x", while [1,2] stays an array.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace Milenex.Invoices.Utilities
{
    public class SingleOrArrayConverter<T> : JsonConverter
    {
        public override bool CanConvert(Type pObjectType)
        {
            // The type match is exact, so subclasses of List<T> and other collection types are not
            // handled here.
            return (pObjectType == typeof(List<T>));
        }

        public override object ReadJson(JsonReader pReader, Type pObjectType, object pExistingValue, JsonSerializer pSerializer)
        {
            JToken lToken = JToken.Load(pReader);
            if (lToken.Type == JTokenType.Array)
            {
                return lToken.ToObject<List<T>>();
            }
            return new List<T> { lToken.ToObject<T>() };
        }

        public override bool CanWrite
        {
            get { return true; }
        }

        public override void WriteJson(JsonWriter pWriter, object pValue, JsonSerializer pSerializer)
        {
            List<T> list = (List<T>)pValue;
            // Only a count of exactly one is unwrapped; an empty list and longer lists are written
            // as arrays.
            if (list.Count == 1)
            {
                pValue = list[0];
            }
            pSerializer.Serialize(pWriter, pValue);
        }
    }
}
