/*
 * Window that only loads its components; it holds no further logic.
 */
namespace GALRETRA.UI.Controls {
    using CSS;
    using Framework;
    using Net;
    using Structs;
    using com.dalbevan.galretra.mdapi;
    using com.galretra.api;

    public partial class T0Helper : WindowBase {
        public T0Helper() {
            this.InitializeComponent();
        }
    }
}
