/*
 * Creates the main form, loads each command-line path into it with readAFile in argument order,
 * then runs the form's message loop.
 */
using System;
using System.Windows.Forms;

namespace MeshManip
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MeshForm form = new MeshForm();
            foreach (string file in args)
            {
                form.readAFile(file);
            }


            Application.Run(form);
        }
    }
}
