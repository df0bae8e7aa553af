/*
 * Singleton holder for option operations, though its single public operation is empty.
 */
using com.galretra.api;
using com.galretra.api.impl;
using System.Windows;

namespace GALRETRA.UI.Controls.OptionCore
{
    public class OptionProxy
    {
        static readonly OptionProxy instance;
        /// <summary>
        /// The runtime runs the static constructor once before first use, so Instance always
        /// returns this same object.
        /// </summary>
        static OptionProxy()
        {
            if (instance == null)
            {
                instance = new OptionProxy();
            }
        }
        /// <summary>
        /// The constructor is private, so no other instances can be created.
        /// </summary>
        OptionProxy()
        {

        }

        public static OptionProxy Instance
        {
            get
            {
                return instance;
            }
        }

        public void OptionOrder()
        {

        }

    }


}
