// Stand-in for the generator runtime's collections and structured data types (namespace
// GeneXus.Utils): lists with 1-based Item, Add(item, 0) to append, and a JSON round trip through
// Newtonsoft.Json, where an SDT's gxTpr_Xxx properties are written as "Xxx".
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using GeneXus.Application;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace GeneXus.Utils
{
   public class GxUserType
   {
      [JsonIgnore]
      public IGxContext context;
   }

   class SdtContract : DefaultContractResolver
   {
      internal static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { ContractResolver = new SdtContract() };

      protected override JsonProperty CreateProperty( MemberInfo member, MemberSerialization serialization)
      {
         JsonProperty property = base.CreateProperty(member, serialization);
         if ( property.PropertyName.StartsWith("gxTpr_") )
            property.PropertyName = property.PropertyName.Substring(6);
         return property;
      }
   }

   public class GxSimpleCollection<T> : IEnumerable<T>
   {
      protected List<T> items = new List<T>();

      public int Count
      {
         get { return items.Count; }
      }

      public void Add( T item, int index)
      {
         if ( index == 0 )
            items.Add(item);
         else
            items.Insert(index - 1, item);
      }

      public T Item( int index)
      {
         return items[index - 1];
      }

      public string ToJSonString( bool includeState)
      {
         return JsonConvert.SerializeObject(items, SdtContract.Settings);
      }

      /// <summary>
      /// Malformed JSON throws in this stub and the messages argument is ignored, whereas GeneXus
      /// adds the error to messages instead.
      /// </summary>
      public void FromJSonString( string json, object messages)
      {
         items.Clear();
         if ( !string.IsNullOrEmpty(json) )
            items.AddRange(JsonConvert.DeserializeObject<List<T>>(json, SdtContract.Settings));
      }

      public IEnumerator<T> GetEnumerator( )
      {
         return items.GetEnumerator();
      }

      IEnumerator IEnumerable.GetEnumerator( )
      {
         return items.GetEnumerator();
      }
   }

   public class GXBaseCollection<T> : GxSimpleCollection<T> where T : GxUserType
   {
      public GXBaseCollection( IGxContext context, string type, string nameSpace)
      {
      }
   }
}
