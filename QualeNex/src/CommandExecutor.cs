/*
 * Runs an external program found under the Program Files folder, passing the stored command string
 * as its arguments, and waits until the program stops writing output. The string is set through
 * the constructor or CommandString before execute is called.
 */
namespace QualeNex
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;

    public class CommandExecutor
    {
        private string m_commandString;

        public string CommandString
        {
            get
            {
                return this.m_commandString;
            }

            set
            {
                this.m_commandString = value;
            }
        }

        public CommandExecutor(string p_commandString)
        {
            this.CommandString = p_commandString;
        }

        public void execute()
        {
            string program;
            // Uses the x86 Program Files folder when the system reports one, otherwise the
            // ordinary Program Files folder, so systems without an x86 folder still get a base
            // path.
            program = String.IsNullOrEmpty(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86)) ? Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) : Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
            program = program + ConstantStrings.DESIGNPATH;

            if (File.Exists(program))
            {
                var procStartInfo = new ProcessStartInfo(program, this.m_commandString);

                procStartInfo.RedirectStandardOutput = true;
                procStartInfo.UseShellExecute = false;
                procStartInfo.CreateNoWindow = false;
                procStartInfo.WindowStyle = ProcessWindowStyle.Maximized;

                Process proc = new Process();
                proc.StartInfo = procStartInfo;
                proc.Start();

                // Reads all output until the program closes it, which blocks the caller; the text
                // is discarded.
                proc.StandardOutput.ReadToEnd();
                proc.Dispose();
            }
            else
            {
                MessageBox.Show("The file " + program + " doesn't exist on your computer");
            }
        }
    }
}
