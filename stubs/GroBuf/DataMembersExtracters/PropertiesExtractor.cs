// Stands in for GroBuf.DataMembersExtracters (IDataMembersExtractor, PropertiesExtractor) of the
// GroBuf serializer: chooses which members of a type are written.
using System;
using System.Linq;
using System.Reflection;

namespace GroBuf.DataMembersExtracters
{
    public interface IDataMembersExtractor
    {
        MemberInfo[] GetMembers(Type type);
    }

    /// <summary>
    /// The public instance properties that can be both read and written.
    /// </summary>
    public class PropertiesExtractor : IDataMembersExtractor
    {
        public MemberInfo[] GetMembers(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(i => i.CanRead && i.CanWrite && i.GetIndexParameters().Length == 0)
                .Cast<MemberInfo>().ToArray();
        }
    }
}
