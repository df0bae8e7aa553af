// Stands in for Chloe.DbParam of the Chloe ORM: a named command parameter.
namespace Chloe
{
    public class DbParam
    {
        public DbParam(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }
}
