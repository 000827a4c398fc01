// Stand-in for the Borland VCL for .NET (Borland.Vcl.Forms): the application object, and forms
// that are Windows Forms forms, streamed in from the form file embedded beside their class.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl.Controls;

namespace Borland.Vcl.Forms
{
    public enum TBorderStyle
    {
        bsNone
    }

    public enum __n5282dcb73b7e25acd120ba7d
    {
    }

    public class TForm : TWinControl
    {
        public class __n5b1e0a34e8ae09a62a0eb5a3 : TClassOf<__n5b1e0a34e8ae09a62a0eb5a3, TForm>
        {
            public virtual object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, int Dummy, __n5282dcb73b7e25acd120ba7d v)
            {
                return new TForm(AOwner, Dummy, v);
            }
        }

        /// <summary>
        /// Makes the form and streams it in from its embedded form file.
        /// </summary>
        public TForm(System.ComponentModel.Component AOwner) : this(AOwner, 0, 0)
        {
            ReadForm();
        }

        /// <summary>
        /// Makes an empty form; nothing is streamed.
        /// </summary>
        public TForm(System.ComponentModel.Component AOwner, int Dummy, __n5282dcb73b7e25acd120ba7d v) : base(AOwner, new Form())
        {
        }

        /// <summary>
        /// Reads the text form file named after the form class's namespace (Unit1.nfm for
        /// Unit1.TForm1): object Name: TType ... Prop = value ... end.
        /// </summary>
        private void ReadForm()
        {
            Stack<TControl> objects = new Stack<TControl>();
            List<TControl> loaded = new List<TControl>();
            using (StreamReader reader = new StreamReader(GetType().Assembly.GetManifestResourceStream(GetType().Namespace + ".nfm")))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.StartsWith("object "))
                    {
                        string[] parts = line.Substring(7).Split(':');
                        TControl component = this;
                        if (objects.Count > 0)
                        {
                            component = CreateComponent(parts[1].Trim());
                            component.Parent = (TWinControl)objects.Peek();
                            GetType().GetField(parts[0].Trim()).SetValue(this, component);
                            loaded.Add(component);
                        }
                        objects.Push(component);
                    }
                    else if (line == "end")
                        objects.Pop();
                    else if (line.Contains("="))
                    {
                        int i = line.IndexOf('=');
                        string value = line.Substring(i + 1).Trim();
                        PropertyInfo property = objects.Peek().GetType().GetProperty(line.Substring(0, i).Trim());
                        property.SetValue(objects.Peek(), value.StartsWith("'")
                            ? value.Substring(1, value.Length - 2).Replace("''", "'")
                            : Convert.ChangeType(value, property.PropertyType, CultureInfo.InvariantCulture));
                    }
                }
            }
            foreach (TControl component in loaded)
                component.Loaded();
        }

        /// <summary>
        /// Creates a component of the named class through its class's factory, or for a class
        /// that has none through its (Component) constructor, with this form as owner.
        /// </summary>
        private TControl CreateComponent(string typeName)
        {
            Type type = GetType().Assembly.GetTypes().First(t => t.Name == typeName);
            FieldInfo factory = type.GetNestedTypes().Select(n => n.GetField("Instance")).FirstOrDefault(f => f != null);
            return (TControl)(factory != null
                ? ((TClass)factory.GetValue(null)).__n44d8890f883820620ec58307(this)
                : Activator.CreateInstance(type, this));
        }
    }

    public class TApplication : System.ComponentModel.Component
    {
        private TForm FMainForm;

        public void Initialize()
        {
        }

        /// <summary>
        /// Creates a form through its class reference; the first form created is the main form.
        /// </summary>
        public void CreateForm(TClass InstanceClass, ref object Reference)
        {
            Reference = InstanceClass.__n44d8890f883820620ec58307(this);
            if (FMainForm == null)
                FMainForm = Reference as TForm;
        }

        /// <summary>
        /// Shows the main form and runs the message loop until it is closed.
        /// </summary>
        public void Run()
        {
            System.Windows.Forms.Application.Run((Form)FMainForm.FControl);
        }
    }

    public class Unit
    {
        public static TApplication Application = new TApplication();
    }
}
