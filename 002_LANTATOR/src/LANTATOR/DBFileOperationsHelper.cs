/*
 * Wraps the Windows Forms open and save dialogs and File.Copy for .sdf project files, and reports
 * failure as false or an empty string instead of throwing.
 */
using System;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors;

namespace LANTATOR
{
    public class DBFileOperationsHelper
    {
        
        /// <summary>
        /// Dialog filter in "description|pattern" form, used whenever a caller gives no filter of
        /// its own.
        /// </summary>
        const string _filterstring = "RALMETEC Project Files (.sdf)|*.sdf";

        /// <summary>
        /// With Overwrite false, an existing destination makes File.Copy throw; the error text is
        /// shown in a message box and false is returned.
        /// </summary>
        public static bool SaveAs(string SourceFileFullPath, string DestinationFileFullPath, bool Overwrite = false)
        {
            try
            {
                File.Copy(SourceFileFullPath, DestinationFileFullPath, Overwrite);
                return true;
            }
            catch (System.Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns the chosen path, or "" when the dialog is cancelled or throws, so callers test
        /// for an empty string.
        /// </summary>
        public static string Open()
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = _filterstring;

                if (ofd.ShowDialog() == DialogResult.OK)
                    return ofd.FileName;
                else
                    return "";
            }
            catch(Exception ex)
            {
                return "";
            }
        }

        public static string Save(string FilterString="")
        {
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                // An empty FilterString falls back to the .sdf filter.
                sfd.Filter = FilterString != ""? FilterString: _filterstring;
                // The process's current directory is restored after the dialog closes.
                sfd.RestoreDirectory = true;

                if (sfd.ShowDialog() == DialogResult.OK)
                    return sfd.FileName;
                else
                    return "";
            }
            catch (Exception ex)
            {
                return "";
            }
        }
    }
}
