/*
 * Runs the main window and shows any exception left unhandled on the UI thread as an error message
 * box.
 */
using System;
using System.Windows.Forms;

namespace YandexEda.Emulator {
    internal static class Program {
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.ThreadException += (sender, e) => MessageBox.Show(e.Exception.Message, "Эмулятор Яндекс Еды", MessageBoxButtons.OK, MessageBoxIcon.Error);
            Application.Run(new MainForm());
        }
    }
}
