/*
 * Starts the program through Visual Basic's application framework: Main hands its arguments to the
 * single MyApplication instance held by MyProject, and Run then calls OnCreateMainForm to get the
 * main form.
 */
using System;
using Microsoft.VisualBasic.ApplicationServices;

namespace JWComAPI_Sample.My
{
    /// <summary>
    /// Visual Basic's application framework: Main runs the application, and Form1 is its main form.
    /// </summary>
    internal class MyApplication : WindowsFormsApplicationBase
    {
        /// <summary>
        /// Windows Forms and hosted ActiveX controls need a single-threaded apartment.
        /// </summary>
        [STAThread]
        internal static void Main(string[] args)
        {
            MyProject.Application.Run(args);
        }

        protected override void OnCreateMainForm()
        {
            MainForm = new Form1();
        }
    }

    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    internal sealed class MyProject
    {
        /// <summary>
        /// Created once by the static initializer, so every caller shares the same instance.
        /// </summary>
        private static readonly MyApplication m_application = new MyApplication();

        internal static MyApplication Application
        {
            get
            {
                return m_application;
            }
        }
    }
}
