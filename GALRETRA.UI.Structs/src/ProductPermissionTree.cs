/*
 * A recursive node that pairs an account with its permissions; Children has no initializer and may
 * be null.
 */
using Chloe.Annotations;
using System.Collections.Generic;

namespace GALRETRA.UI.Structs
{
    public class ProductPermissionTree
    {
        public int AccountID { get; set; }
        public List<ProductPermissionTree> Children { get; set; }
        public string FullName { get; set; }
        public List<Permission> Permission { get; set; }
    }
}
