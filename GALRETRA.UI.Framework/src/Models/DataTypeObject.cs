/*
 * Pairs a database file type with optional role flags; CheckRoleType is true only when every bit
 * of the given role is set, and false when no role is stored.
 */
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Framework.Models
{
    public class DataTypeObject
    {
        public DataTypeObject(DBFileType dBFileType, UserType? userType = null)
        {
            DBFileType = dBFileType;
            UserType = userType;
        }

        public DBFileType DBFileType { get; set; }

        public UserType? UserType { get; set; }

        public bool CheckRoleType(UserType userType)
        {
            return (UserType & userType) == userType;
        }
    }
}
