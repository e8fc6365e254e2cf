using System;
using System.Drawing;
using System.Windows.Forms;

namespace MidaVia.Example
{
    /// <summary>
    /// Shows a HotLabel and a ProgressBar at half. Arguments: text, angle, state (normal, error or
    /// warning).
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            string text = args.Length > 0 ? args[0] : "MidaVia";
            int angle = args.Length > 1 ? ASCII.ToNumber(args[1]) : 45;

            // The last entry is the default, for a missing or unknown state name.
            List.Swap(
                args.Length > 2 ? args[2] : "normal",
                new[] { "normal", "error", "warning", "" },
                new[] { NativeMethods.ProgressBarState.Normal, NativeMethods.ProgressBarState.Error, NativeMethods.ProgressBarState.Warning, NativeMethods.ProgressBarState.Normal },
                out NativeMethods.ProgressBarState state);

            Form form = new Form { Text = "MidaVia", ClientSize = new Size(300, 260) };
            HotLabel hotLabel = new HotLabel
            {
                Location = new Point(10, 10),
                Size = new Size(280, 200),
                Text = text,
                Angle = angle,
                TextAlign = ContentAlignment.MiddleCenter,
                BorderWidth = 1,
            };
            ProgressBar progressBar = new ProgressBar { Location = new Point(10, 220), Size = new Size(280, 25), Value = 50 };

            form.Controls.Add(hotLabel);
            form.Controls.Add(progressBar);
            progressBar.SetProgressBarState((int)state);

            Application.Run(form);
        }
    }
}
