using System;
using System.IO;

namespace MsgViewer
{
    public class Log
    {
        /// <summary>   Writes a log. </summary>
        /// <param name="strMessage">   Message describing the string. </param>
        /// <returns>   True if it succeeds, false if it fails. </returns>

        public static bool WriteLog(String strMessage)
        {
            try
            {
                // The directory is not created here. If it is missing, FileStream throws and the
                // method returns false.
                FileStream output = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"/TalsaTix/" + (Constants.PRODUCTNAMEDIR) + "/" + @"SavingLog.txt", FileMode.Append, FileAccess.Write);
                StreamWriter writer = new StreamWriter(output);
                writer.WriteLine(strMessage);
                writer.Close();
                output.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>   Writes an error log. </summary>
        /// <param name="strMessage">   Message describing the string. </param>
        /// <returns>   True if it succeeds, false if it fails. </returns>

        public static bool WriteErrorLog(String strMessage)
        {
            try
            {
                String errorLogPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                // The file name is the product directory name followed by ErrorLog.txt, in the
                // same folder as SavingLog.txt.
                errorLogPath = errorLogPath + "/TalsaTix/" + (Constants.PRODUCTNAMEDIR) + "/" + (Constants.PRODUCTNAMEDIR) + "ErrorLog.txt";

                FileStream output = new FileStream(errorLogPath, FileMode.Append, FileAccess.Write);
                StreamWriter writer = new StreamWriter(output);
                // Each entry starts with the local time in the current culture's format.
                writer.WriteLine(DateTime.Now.ToString() + " " + strMessage);
                writer.Close();
                output.Close();
                return true;
            }
            catch (Exception)
            {
                // Never throws, so callers can use it inside their own catch blocks.
                return false;
            }
        }
    }
}
