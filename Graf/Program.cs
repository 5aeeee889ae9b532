/*
 * Runs the Windows Forms message loop on an STA thread until FrmHlavni closes.
 */
using System;
using System.Windows.Forms;

namespace Graf
{
    static class Program
    {
        /// <summary>
        /// Vstupní bod aplikace
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new FrmHlavni());
        }
    }
}
