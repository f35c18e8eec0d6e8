// Stand-in for Silverlight's markup loader: builds an embedded .xaml into its component by reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml.Linq;
using Microsoft.Phone.Controls;

namespace PhoneStandIn
{
    public static class Xaml
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
        private static readonly string[] Namespaces = { "System.Windows.Controls", "System.Windows.Shapes", "System.Windows.Media", "System.Windows.Media.Animation", "System.Windows.Media.Imaging", "Microsoft.Phone.Controls", "Microsoft.Phone.Shell", "System.Windows" };

        /// <summary>The markup resource "/Assembly;component/Name.xaml" (or "Name.xaml" in the given assembly), or null.</summary>
        internal static string ReadResource(Assembly assembly, string path)
        {
            int comp = path.IndexOf(";component/", StringComparison.Ordinal);
            if (comp >= 0)
            {
                string asm = path.Substring(0, comp).TrimStart('/');
                assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == asm) ?? Assembly.Load(asm);
                path = path.Substring(comp + ";component/".Length);
            }
            string name = assembly.GetManifestResourceNames().FirstOrDefault(n => string.Equals(n, path, StringComparison.OrdinalIgnoreCase));
            if (name == null) return null;
            using (StreamReader r = new StreamReader(assembly.GetManifestResourceStream(name))) return r.ReadToEnd();
        }

        public static void Load(object component, Uri locator)
        {
            string text = ReadResource(component.GetType().Assembly, locator.OriginalString);
            if (text == null) throw new IOException("Cannot locate resource '" + locator.OriginalString + "'.");
            XElement root = XElement.Parse(text);
            Dictionary<string, object> names = new Dictionary<string, object>();
            if (component is FrameworkElement) ((FrameworkElement)component).NameScope = names;
            Fill(component, root, component, names);
        }

        private static Type Resolve(XName tag)
        {
            // Elements resolve by local name alone, against a fixed list of namespaces in this
            // assembly, and the element's xmlns is ignored. Silverlight maps each XML namespace to
            // its own CLR namespaces.
            foreach (string ns in Namespaces)
            {
                Type t = typeof(Xaml).Assembly.GetType(ns + "." + tag.LocalName);
                if (t != null) return t;
            }
            throw new InvalidOperationException("Unknown element " + tag.LocalName);
        }

        private static object Build(XElement e, object component, Dictionary<string, object> names)
        {
            if (e.Name.LocalName == "DataTemplate") return new DataTemplate { Markup = e };
            object o = Activator.CreateInstance(Resolve(e.Name));
            Fill(o, e, component, names);
            return o;
        }

        private static void Fill(object o, XElement e, object component, Dictionary<string, object> names)
        {
            foreach (XAttribute a in e.Attributes())
            {
                if (a.IsNamespaceDeclaration) continue;
                if (a.Name.Namespace == X)
                {
                    if (a.Name.LocalName == "Name") Name(o, a.Value, names);
                    continue;
                }
                SetAttribute(o, a.Name.LocalName, a.Value, component);
            }
            foreach (XElement child in e.Elements())
            {
                string local = child.Name.LocalName;
                int dot = local.IndexOf('.');
                if (dot > 0)
                {
                    string prop = local.Substring(dot + 1);
                    PropertyInfo p = o.GetType().GetProperty(prop);
                    if (p == null) throw new InvalidOperationException("No property " + local);
                    object current = p.GetValue(o);
                    foreach (XElement item in child.Elements())
                    {
                        object value = Build(item, component, names);
                        XAttribute key = item.Attribute(X + "Key");
                        if (current is ResourceDictionary && key != null) ((ResourceDictionary)current)[key.Value] = value;
                        else if (current is IList && !(p.CanWrite && value.GetType() == p.PropertyType)) ((IList)current).Add(value);
                        else p.SetValue(o, value);
                    }
                    continue;
                }
                AddContent(o, Build(child, component, names));
            }
            if (o is Pivot && ((Pivot)o).Items.Count > 0) ((Pivot)o).SelectFirst();
        }

        private static void AddContent(object parent, object child)
        {
            if (parent is Panel) ((Panel)parent).Children.Add((UIElement)child);
            else if (parent is ItemsControl) ((ItemsControl)parent).Items.Add(child);
            else if (parent is ContentControl) ((ContentControl)parent).Content = child;
            else if (parent is UserControl) ((UserControl)parent).Content = (UIElement)child;
            else if (parent is Application) ((Application)parent).ApplicationLifetimeObjects.Add(child);
            else throw new InvalidOperationException(parent.GetType().Name + " takes no content");
        }

        private static void Name(object o, string name, Dictionary<string, object> names)
        {
            names[name] = o;
            if (o is FrameworkElement) ((FrameworkElement)o).Name = name;
        }

        private static void SetAttribute(object o, string name, string value, object component)
        {
            // attached values (shell:SystemTray.IsVisible) mean nothing to the stand-in
            if (name == "Class" || name == "Key" || name == "Name" || name.Contains(".")) return;
            EventInfo ev = o.GetType().GetEvent(name);
            if (ev != null)
            {
                MethodInfo m = component.GetType().GetMethod(value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (m == null) throw new InvalidOperationException("No handler " + value + " on " + component.GetType().Name);
                ev.AddEventHandler(o, Delegate.CreateDelegate(ev.EventHandlerType, component, m));
                return;
            }
            PropertyInfo p = o.GetType().GetProperty(name);
            // Only the component's own Resources are searched here, and a missing or mismatched
            // resource is silently skipped. Silverlight also searches enclosing elements and
            // Application.Resources, and fails to parse when no resource matches.
            if (p != null && p.CanWrite && value.StartsWith("{StaticResource ") && component is FrameworkElement)
            {
                object r = ((FrameworkElement)component).Resources[value.Substring(16).TrimEnd('}').Trim()];
                if (p.PropertyType.IsInstanceOfType(r)) p.SetValue(o, r);
                return;
            }
            // Any other markup extension, such as {Binding} or {TemplateBinding}, is dropped here,
            // where Silverlight applies it.
            if (p == null || !p.CanWrite || value.StartsWith("{")) return;
            p.SetValue(o, Convert(value, p.PropertyType));
        }

        internal static object Convert(string value, Type t)
        {
            if (t == typeof(string) || t == typeof(object)) return value;
            if (t == typeof(double)) return double.Parse(value, CultureInfo.InvariantCulture);
            if (t == typeof(int)) return int.Parse(value, CultureInfo.InvariantCulture);
            if (t == typeof(bool)) return bool.Parse(value);
            if (t.IsEnum) return Enum.Parse(t, value);
            if (t == typeof(Thickness))
            {
                double[] v = value.Split(',', ' ').Where(s => s.Length > 0).Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                return v.Length == 1 ? new Thickness(v[0]) : v.Length == 2 ? new Thickness(v[0], v[1], v[0], v[1]) : new Thickness(v[0], v[1], v[2], v[3]);
            }
            if (t == typeof(ImageSource)) return new BitmapImage(new Uri(value, UriKind.RelativeOrAbsolute));
            if (t == typeof(Brush)) return new SolidColorBrush(ParseColor(value));
            // Any type not listed above gives null, so such a property is set to null rather than
            // converted as Silverlight's type converters would.
            return null;
        }

        private static Color ParseColor(string value)
        {
            if (value.StartsWith("#"))
            {
                string h = value.Substring(1);
                if (h.Length == 6) h = "FF" + h;
                uint v = uint.Parse(h, NumberStyles.HexNumber);
                return Color.FromArgb((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
            }
            PropertyInfo named = typeof(Colors).GetProperty(value);
            // An unknown color name gives Gray here, while Silverlight rejects it with a parse
            // error.
            return named != null ? (Color)named.GetValue(null) : Colors.Gray;
        }
    }
}
