// Stand-in for Outlook: does Outlook's part and no more. It loads the add-in in a domain of its
// own with the add-in's .dll.config, raises its startup, creates the ribbon and raises Load,
// prints the ribbon, then clicks the controls named on the command line, in order, as a user
// would. A name (or name=value) that belongs to an open form is clicked (or typed, chosen, ticked)
// on that form; a form that the next name does not belong to is closed after two seconds.
//   OutlookHost [-user ADDRESS] [-calendar START END] [CONTROL ...]
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Tools.Outlook;
using Microsoft.Office.Tools.Ribbon;
using Outlook = Microsoft.Office.Interop.Outlook;

static class OutlookHost
{
    const string AddInName = "Anywhere Zenritro for Outlook";
    static readonly Queue<string> clicks = new Queue<string>();
    static readonly Dictionary<Form, DateTime> formsSeen = new Dictionary<Form, DateTime>();

    [STAThread]
    static int Main(string[] args)
    {
        string folder = AppDomain.CurrentDomain.BaseDirectory;
        if (AppDomain.CurrentDomain.FriendlyName != AddInName)
        {
            var setup = new AppDomainSetup { ApplicationBase = folder, ConfigurationFile = Path.Combine(folder, AddInName + ".dll.config") };
            var hostArgs = new List<string> { "-user", ConfigurationManager.AppSettings["UserAddress"] };
            hostArgs.AddRange(args);
            return AppDomain.CreateDomain(AddInName, null, setup).ExecuteAssembly(Assembly.GetExecutingAssembly().Location, hostArgs.ToArray());
        }

        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "-user")
                Outlook.Application.RunningSession.CurrentUser.Address = args[++i];
            else if (args[i] == "-calendar")
            {
                Outlook.Application.RunningExplorer.CurrentView = new Outlook.CalendarView(DateTime.Parse(args[i + 1]), DateTime.Parse(args[i + 2]));
                i += 2;
            }
            else
                clicks.Enqueue(args[i]);
        }

        Assembly addInAssembly = Assembly.LoadFrom(Path.Combine(folder, AddInName + ".dll"));
        Type addInType = addInAssembly.GetTypes().First(t => typeof(OutlookAddInBase).IsAssignableFrom(t));
        var addIn = (OutlookAddInBase)Activator.CreateInstance(addInType, new Factory(), null);
        addIn.Start();
        RibbonBase[] ribbons = addIn.LoadRibbons();
        foreach (RibbonBase ribbon in ribbons)
            ribbon.RaiseLoad();
        string shown = Describe(ribbons);
        Console.Write(shown);

        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) => UseOpenForms();
        timer.Start();
        // The host exits once the named clicks are used up, even if a form the add-in opened
        // without waiting on it is still up. Real Outlook keeps running and leaves such forms open
        // until the user acts.
        while (clicks.Count > 0)
        {
            string name = clicks.Dequeue();
            RibbonControl control = ribbons.SelectMany(r => r.Tabs).SelectMany(Controls).FirstOrDefault(c => c.Name == name);
            if (control == null)
            {
                Console.WriteLine("No ribbon control " + name);
                return 1;
            }
            Console.WriteLine("Click " + name);
            formsSeen.Clear();
            control.RaiseClick();
        }
        timer.Stop();

        string relabelled = Describe(ribbons);
        if (relabelled != shown)
            Console.Write(relabelled);
        // Shutdown is raised here as soon as the clicks run out. Outlook itself keeps the add-in
        // loaded until the user quits, and by default it does not raise an add-in's Shutdown when
        // it closes.
        addIn.Stop();
        return 0;
    }

    static IEnumerable<RibbonControl> Children(RibbonControl control)
    {
        return control is RibbonTab tab ? tab.Groups.Cast<RibbonControl>() :
            control is RibbonGroup group ? group.Items :
            control is RibbonSplitButton split ? split.Items :
            control is RibbonMenu menu ? menu.Items : Enumerable.Empty<RibbonControl>();
    }

    static IEnumerable<RibbonControl> Controls(RibbonControl control)
    {
        return new[] { control }.Concat(Children(control).SelectMany(Controls));
    }

    static string Describe(RibbonBase[] ribbons)
    {
        var text = new StringBuilder();
        foreach (RibbonBase ribbon in ribbons)
        {
            text.AppendLine("Ribbon " + ribbon.Name);
            foreach (RibbonTab tab in ribbon.Tabs)
                Describe(text, tab, "  ");
        }
        return text.ToString();
    }

    static void Describe(StringBuilder text, RibbonControl control, string indent)
    {
        text.AppendLine(indent + control.GetType().Name.Replace("Ribbon", "") + " " + control.Name + ": " + control.Label + (control.Visible ? "" : " (hidden)"));
        foreach (RibbonControl child in Children(control))
            Describe(text, child, indent + "  ");
    }

    /// <summary>What the user does with the forms that are open, the newest first: reads them, fills and clicks them, closes them.</summary>
    static void UseOpenForms()
    {
        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).Reverse().ToList())
        {
            if (!formsSeen.ContainsKey(form))
            {
                formsSeen[form] = DateTime.Now;
                Console.WriteLine("Form " + form.Name + ": " + form.Text);
                // A message box draws its text itself, so it is read from the box's own fields.
                foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(f => f.FieldType == typeof(string) && f.DeclaringType.Assembly == typeof(Form).Assembly))
                    Console.WriteLine("  " + field.GetValue(form));
                foreach (Control control in All(form).Where(c => c.Visible && !(c is PictureBox)))
                    Console.WriteLine("  " + control.GetType().Name + " " + control.Name + ": " + control.Text);
            }
            while (clicks.Count > 0 && form.Visible)
            {
                string[] step = clicks.Peek().Split(new[] { '=' }, 2);
                Control control = All(form).FirstOrDefault(c => c.Name == step[0]);
                if (control == null)
                    break;
                clicks.Dequeue();
                Console.WriteLine("Form " + form.Name + ": " + string.Join("=", step));
                if (control is CheckBox check)
                    check.Checked = step[1] == "true";
                else if (control is ComboBox combo)
                    combo.SelectedItem = step[1];
                else if (step.Length == 2)
                    control.Text = step[1];
                else if (control is Button button)
                    form.BeginInvoke(new Action(button.PerformClick));
                return;
            }
            if (form.Visible && DateTime.Now - formsSeen[form] > TimeSpan.FromSeconds(2))
            {
                Console.WriteLine("Form " + form.Name + " closed");
                form.Close();
                return;
            }
        }
    }

    static IEnumerable<Control> All(Control parent)
    {
        return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
    }
}
