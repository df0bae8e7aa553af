// Stands in for GroBuf.Serializer of the GroBuf binary serializer. The real library emits IL for
// its own binary layout; this one hands the work on to Newtonsoft.Json and writes UTF-8 JSON of
// the members the extractor picks. Bytes written here read back only through this stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using GroBuf.DataMembersExtracters;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace GroBuf
{
    public class Serializer
    {
        private readonly JsonSerializer serializer;

        public Serializer(IDataMembersExtractor dataMembersExtractor)
        {
            serializer = JsonSerializer.Create(new JsonSerializerSettings
            {
                ContractResolver = new ExtractorContractResolver(dataMembersExtractor),
                TypeNameHandling = TypeNameHandling.Auto
            });
        }

        public byte[] Serialize<T>(T obj)
        {
            return Serialize(typeof(T), obj);
        }

        public byte[] Serialize(Type type, object obj)
        {
            using (var stream = new MemoryStream())
            {
                using (var writer = new StreamWriter(stream, new UTF8Encoding(false)))
                {
                    serializer.Serialize(writer, obj, type);
                }
                return stream.ToArray();
            }
        }

        public T Deserialize<T>(byte[] data)
        {
            return (T)Deserialize(typeof(T), data);
        }

        public object Deserialize(Type type, byte[] data)
        {
            using (var reader = new StreamReader(new MemoryStream(data), Encoding.UTF8))
            {
                return serializer.Deserialize(reader, type);
            }
        }

        /// <summary>
        /// Keeps only the members the extractor returns for each type.
        /// </summary>
        private class ExtractorContractResolver : DefaultContractResolver
        {
            private readonly IDataMembersExtractor extractor;

            public ExtractorContractResolver(IDataMembersExtractor extractor)
            {
                this.extractor = extractor;
            }

            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                return extractor.GetMembers(objectType).ToList();
            }
        }
    }
}
