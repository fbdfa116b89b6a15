/*
 * Starts the program, taking a first argument that contains ".sdf" as the startup project file,
 * then uses a named mutex to detect another running instance, asks whether to go on, and runs the
 * splash screen form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LANTATOR.Views;

namespace LANTATOR
{
    static class Program
    {      
        [STAThread]
        static void Main(string[] args)
        {         
            string famfile = string.Empty;
           
            if (args.Length > 0)
            {
                // A substring check only, so "x.sdf.bak" also qualifies.
                if (args[0].Contains(".sdf"))
                {
                    famfile = args[0];
                }
            }
            LanguageHelper.InitLanguage();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (famfile != string.Empty) Utilities.StartupProjectFile = famfile;

            bool createdNew;
            string mutexName = Application.ProductName;

            // Named after the product, so a later launch sees createdNew false while this process
            // holds it.
            System.Threading.Mutex instance = new System.Threading.Mutex(true, mutexName, out createdNew);
            if (!createdNew)
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show(Utilities.TS.OneRALMETECInsRunAreYoSure, Utilities.TS.MultipleInstances, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;
            }
            
            try
            {
                Application.Run(new LANTATOR.Views.SplashScreen1());
            }
            catch (Exception e)
            {
                Console.WriteLine("Main app->" + e.Message);
            }
            // Keeps the mutex reachable until Application.Run returns, so collection cannot
            // release it early.
            GC.KeepAlive(instance);

        }
    }
}
