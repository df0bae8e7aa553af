/*
 * Maps an imported scan-order file name to a table row, and that file name is its primary key.
 */
using Chloe.Annotations;

namespace GALRETRA.UI.Controls.Component.ScanOrder
{
    [Table]
    public class ScanOrderFile
    {
        public ScanOrderFile(string fileName)
        {
            this.FileName = fileName;
        }

        public ScanOrderFile()
        {
        }

        [Column(IsPrimaryKey = true)]
        public string FileName { get; set; }
    }
}
