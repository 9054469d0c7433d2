using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AuraCapturer;

/// <summary>
/// Drives Form1 as a user does: controls found by name, clicks, and answers to its dialogs.
/// </summary>
static class Ui
{
    /// <summary>
    /// Starts the main window in a new working folder, which holds its Settings.dat and the
    /// a_tmp_NNNN.png frames.
    /// </summary>
    public static Form1 Start(string folder = null)
    {
        if (folder == null)
        {
            folder = Path.Combine(Path.GetTempPath(), "auracapturer-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
        }
        Environment.CurrentDirectory = folder;
        // As the program builds it from its own folder: Application.StartupPath + @"\Settings.dat".
        SettingsFile.ProfileFileName = folder + @"\Settings.dat";
        // Form1 keeps its state in static fields: each test starts it as a new process does.
        Form1.Current_bitmap = Form1.Result_Bitmap = null;
        Form1.Mask_Array = new double[0];
        Form1.Working_Array = new double[0];
        Form1.Result_Array = new double[0];
        Form1.Distance_Array = new double[0];
        Form1 form = new Form1();
        form.Show();
        Application.DoEvents();
        return form;
    }

    public static string SettingsPath { get { return Path.Combine(Environment.CurrentDirectory, "Settings.dat"); } }

    public static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true)[0];
    }

    public static string Text(Form form, string name)
    {
        return Find<Control>(form, name).Text;
    }

    public static void Click(Form form, string name)
    {
        Find<Button>(form, name).PerformClick();
        Application.DoEvents();
    }

    /// <summary>
    /// Raises one of the control's protected On... events, as a click, scroll or mouse action
    /// of the user does.
    /// </summary>
    public static void Raise(Control control, string method, EventArgs e)
    {
        MethodInfo on = control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic,
            null, new[] { e.GetType() }, null);
        on.Invoke(control, new object[] { e });
        Application.DoEvents();
    }

    /// <summary>
    /// Makes a movie with Debian's ffmpeg from a lavfi source such as "testsrc=size=320x240:rate=25".
    /// </summary>
    public static string Movie(string source, int frames, string filter = null)
    {
        string file = Path.Combine(Path.GetTempPath(), "auracapturer-" + Guid.NewGuid().ToString("N") + ".mov");
        string args = "-nostdin -v error -y -f lavfi -i " + source + (filter == null ? "" : " -vf " + filter)
            + " -frames:v " + frames + " -c:v mpeg4 -q:v 2 \"" + file + "\"";
        using (Process ffmpeg = Process.Start(new ProcessStartInfo("ffmpeg", args) { UseShellExecute = false }))
        {
            ffmpeg.WaitForExit();
        }
        return file;
    }

    /// <summary>
    /// Selects the movie in File Name and loads it, as a user types the name and clicks Load.
    /// </summary>
    public static void Load(Form1 form, string movie)
    {
        Find<TextBox>(form, "textBox_FileName").Text = movie;
        Click(form, "button_Load_ImageFile");
    }

    /// <summary>
    /// Answers the next modal dialog: answer runs on it once it is shown, while the click that
    /// opens it waits.
    /// </summary>
    public static void OnNextDialog(Action<Form> answer)
    {
        Timer timer = new Timer();
        timer.Interval = 50;
        timer.Tick += (s, e) =>
        {
            foreach (Form open in Application.OpenForms)
            {
                if (open.Modal && open.Visible)
                {
                    timer.Stop();
                    timer.Dispose();
                    answer(open);
                    return;
                }
            }
        };
        timer.Start();
    }

    /// <summary>
    /// A private field of Mono's dialogs: the dialog behind a modal form ("owner"), its controls,
    /// or a message box's text ("msgbox_text").
    /// </summary>
    public static object Field(object owner, string name)
    {
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            if (field != null)
                return field.GetValue(owner);
        }
        return null;
    }

    public static string Frame(int index)
    {
        return "a_tmp_" + index.ToString("0000") + ".png";
    }
}
