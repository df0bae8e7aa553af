// Stands in for IKeyDataBase of the DotNetty.ProCli client library: a row of the DataAdapter store.
namespace DotNetty.ProCli
{
    public interface IKeyDataBase
    {
        /// <summary>
        /// Rows of one type with the same key are one row.
        /// </summary>
        string Key { get; }

        /// <summary>
        /// Whether this row replaces the stored row of the same key.
        /// </summary>
        bool IsNewVersion(IKeyDataBase item);
    }
}
