// Test helper: starts the main window as the program does, answers the modal dialogs a job opens
// (recording the message texts), and reaches MainForm's and the model's private members.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELLATIX;

public static class TestWindow
{
    /// <summary>
    /// Texts of the dialogs answered so far. The timer adds to it under a lock; tests clear and
    /// read it between calls.
    /// </summary>
    public static readonly List<string> Messages = new List<string>();
    /// <summary>
    /// The result given to each dialog the timer closes; tests switch it between OK and Cancel.
    /// </summary>
    public static DialogResult Answer = DialogResult.OK;
    // False while a test answers a dialog itself.
    public static volatile bool Answering = true;

    /// <summary>
    /// At most one timer exists; AnswerDialogs does nothing once it is set.
    /// </summary>
    private static System.Threading.Timer answerTimer;

    // Answers every modal dialog, on whichever thread it runs, from a background timer.
    public static void AnswerDialogs()
    {
        if (answerTimer != null)
        {
            return;
        }
        // Fires first after 100 ms and then every 100 ms, on a thread-pool thread.
        answerTimer = new System.Threading.Timer(state =>
        {
            if (!Answering)
            {
                return;
            }
            // ToList snapshots OpenForms, so forms opening or closing during the loop do not break
            // it. Only modal, visible forms that have a handle are answered.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.IsHandleCreated && f.Visible).ToList())
            {
                // The message box form keeps its text in a private field; for other forms this
                // gives null, and the title is recorded instead.
                object text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form);
                // The answer is posted to the form's own UI thread, since WinForms controls must
                // not be changed from the timer thread.
                form.BeginInvoke((MethodInvoker)delegate
                {
                    // Checks again on the UI thread: the form may have closed, or an earlier tick
                    // may already have set its result. This way each dialog is answered and
                    // recorded once.
                    if (Answering && !form.IsDisposed && form.Visible && form.DialogResult == DialogResult.None)
                    {
                        // Locked because forms on different UI threads may record at the same
                        // time.
                        lock (Messages)
                        {
                            Messages.Add(text as string ?? form.Text);
                        }
                        // Setting DialogResult on a modal form ends its ShowDialog call with this
                        // result.
                        form.DialogResult = Answer;
                    }
                });
            }
        }, null, 100, 100);
    }

    public static MainForm Start()
    {
        // The timer starts before the form is created, so messages shown during startup are
        // answered too.
        AnswerDialogs();
        MainForm mainForm = new MainForm();
        mainForm.Show();
        // Lets the form handle its pending messages, such as load and first paint, before the test
        // goes on.
        Application.DoEvents();
        return mainForm;
    }

    // Sets CLicenseData's private flags (enabledApp, developmode, xLegacyMode, xDiscreteMode, officialmode, trialmode).
    public static void License(MainForm mainForm, params string[] flags)
    {
        object licenseData = Get(mainForm, "licenseData");
        foreach (string flag in flags)
        {
            Set(licenseData, flag, true);
        }
    }

    public static object Call(object target, string name, params object[] args)
    {
        // Passing a Type calls a static method; an object calls an instance method on it.
        Type type = target as Type ?? target.GetType();
        // Takes the first method with this name and argument count whose parameter types accept
        // the arguments. A null argument matches any parameter. First throws if no method fits.
        MethodInfo method = type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
            .First(m => m.Name == name && m.GetParameters().Length == args.Length
                && m.GetParameters().Zip(args, (p, a) => a == null || p.ParameterType.IsInstanceOfType(a)).All(ok => ok));
        try
        {
            return method.Invoke(target is Type ? null : target, args);
        }
        catch (TargetInvocationException ex)
        {
            // Rethrows the exception from inside the call with its own stack trace, so tests see
            // it rather than TargetInvocationException.
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            // Never reached; it only satisfies the compiler.
            throw;
        }
    }

    public static object Get(object target, string name)
    {
        return FindField(target.GetType(), name).GetValue(target);
    }

    public static void Set(object target, string name, object value)
    {
        FindField(target.GetType(), name).SetValue(target, value);
    }

    private static FieldInfo FindField(Type type, string name)
    {
        // Returns null when no field matches, so Get and Set then throw NullReferenceException.
        // Private fields declared on a base class are not found this way.
        return type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
    }
}
