/*
 * Pairs an exchange stock with the position held in it, for binding in a view. Each setter hands
 * the new value and its backing field to the base class's Set along with the property expression.
 */
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Controls.Component.Trade;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace GALRETRA.UI.Controls
{
    public class FundModel : NotifyPropertyChanged
    {
        private TRXPosition position;

        private static readonly TRXPosition nullPostion = new TRXPosition();

        private EX_Stock stock;

        public TRXPosition Position
        {
            get
            {
                return this.position;
            }

            set
            {
                // A null position is swapped for the one shared empty TRXPosition, so bindings on
                // Position's fields always find an object, and every fund without a position
                // points at that same instance.
                if (value == null) value = nullPostion;

                this.Set(() => this.Position, ref this.position, value);
            }
        }

        public EX_Stock Stock
        {
            get
            {
                return this.stock;
            }

            set
            {
                this.Set(() => this.Stock, ref this.stock, value);
            }
        }
    }
}
