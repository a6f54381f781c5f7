/*
 * Holds a native dp.print.Context pointer for printing; the constructor stores it and nothing
 * more.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using GALNENIA.Model;

namespace galnenia.model
{
    //----------------------------------------
    // galnenia.model.PrintRender
    //----------------------------------------
    public unsafe class PrintRender
    {
        /// <summary>
        /// The class never frees this pointer, so the context it points to must stay alive for as
        /// long as the object uses it.
        /// </summary>
        private dp.print.Context* context;

        //----------------------------------------
        // Public methods
        //----------------------------------------
        public PrintRender(dp.print.Context* context)
        {
            this.context = context;
        }
    }
}
