/*
 * Wraps a shown MainWindow for the tests, reaching private fields and methods by reflection. It
 * also pumps the message queue while a conversion runs. Convert and WaitWhile poll Running, which
 * checks both the background worker and the conversion thread, so either way a run can take is
 * waited on. Parallel runs are turned off for the assembly, so only one fixed-port server and one
 * form exist at a time.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MBOXConverterWizard.Tests
{
    /// <summary>
    /// The main window as the program opens it, shown, with its private members reached through
    /// reflection.
    /// </summary>
    internal sealed class Window : IDisposable
    {
        public readonly MainWindow Form = new MainWindow();

        public Window()
        {
            // Shown so its window handle exists, which Control.Invoke needs when the worker thread
            // reports progress or resets the form.
            Form.Show();
        }

        private static FieldInfo Field(string name)
        {
            // Returns null for a name that is not a non-public instance field, and the indexer
            // then throws on that null.
            return typeof(MainWindow).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
        }

        public object this[string name]
        {
            get { return Field(name).GetValue(Form); }
            set { Field(name).SetValue(Form, value); }
        }

        public void Type(string name, string text)
        {
            ((Control)this[name]).Text = text;
        }

        public object Call(string name, params object[] args)
        {
            return typeof(MainWindow).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, args);
        }

        public Button ConvertButton
        {
            get { return (Button)this["btnConvert"]; }
        }

        public bool Running
        {
            get
            {
                Thread thread = (Thread)this["conversionThread"];
                // Both are checked because upload targets run on the background worker and all
                // others on conversionThread.
                return ((System.ComponentModel.BackgroundWorker)this["backgroundWorker"]).IsBusy || (thread != null && thread.IsAlive);
            }
        }

        /// <summary>Presses Convert and lets the form work until the run is over.</summary>
        public void Convert()
        {
            ConvertButton.PerformClick();
            WaitWhile(() => Running);
        }

        public void WaitWhile(Func<bool> busy)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (busy())
            {
                // Fails the test after 60 seconds instead of hanging on a run that never ends.
                Assert.True(clock.Elapsed < TimeSpan.FromSeconds(60), "the run did not end");
                // DoEvents lets the UI thread run the calls that the worker marshals through
                // Invoke. Without it the worker would block in Invoke and Running would never turn
                // false.
                Application.DoEvents();
                Thread.Sleep(5);
            }
            // One last pump handles messages posted as the run ended, before the test looks at the
            // form.
            Application.DoEvents();
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }
}
