/*
 * Declares a delegate type for methods that take one string and return nothing.
 */
using System;
using System.Windows.Forms;

using ZENLELIX.Forms;
using System.ServiceProcess;

namespace EasyFlux
{
    public partial class Form1 : ZenlelixMainForm
    {

        public delegate void addConsoleTextCallback(String text);
       
    }
}
