/*
 * Entry point: opens the main window only when OneAppInstance.NewInstance returns true, so
 * otherwise the launch exits without a form.
 */
using System;
using System.Windows.Forms;
using EasyFlux;

using ZENLELIX.Forms;

namespace EasyFlux
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            if( OneAppInstance.NewInstance() )
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run( new Form1() );
            }
        }
    }
}
