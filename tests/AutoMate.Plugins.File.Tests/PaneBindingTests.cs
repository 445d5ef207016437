/*
 * Checks that every pane's XAML binds only to properties its binder has. The compiled WPF assembly
 * is loaded into a MetadataLoadContext, which lets its types be inspected without running WPF.
 * Each .xaml file under the SourceFolder setting is parsed, and its x:Class names the pane type.
 * BinderOf finds the binder that type binds against, and BindingPaths pulls the first segment of
 * each plain binding. Every mismatch, including a session control whose binder is not a base of
 * the pane's binder, is collected and reported in one assertion. Paths come from AssemblyMetadata
 * attributes on the test assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace AutoMate.Plugins.File.Tests
{
    /// <summary>
    /// How each pane's XAML binds to its binder: the panes live in the WPF assembly, read here
    /// with MetadataLoadContext.
    /// </summary>
    public class PaneBindingTests
    {
        /// <summary>
        /// The namespace of the x:Class attribute that names each pane's code-behind type.
        /// </summary>
        private static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        private static string Setting(string key)
        {
            // Single throws when the key is missing or present twice, so a missing build setting
            // fails loudly.
            return typeof(PaneBindingTests).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().Single(a => a.Key == key).Value;
        }

        /// <summary>
        /// The caller owns the returned context and must dispose it, and ui is valid only while the
        /// context lives.
        /// </summary>
        private static MetadataLoadContext LoadContext(out Assembly ui)
        {
            string uiPath = Path.GetFullPath(Setting("UiAssembly"));
            // The highest-versioned folder of the reference pack is taken by parsing folder names;
            // a folder whose name is not a version makes Version.Parse throw.
            string desktopPack = Directory.GetDirectories(Path.Combine(Setting("NuGetPackageRoot"), "microsoft.windowsdesktop.app.ref"))
                .OrderBy(d => Version.Parse(Path.GetFileName(d))).Last();
            var paths = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // TryAdd keeps the first path seen for a name. A DLL beside the UI assembly therefore
            // wins over the desktop reference pack, which wins over the runtime directory. The
            // runtime directory supplies the core library the resolver must find.
            foreach (string folder in new[] { Path.GetDirectoryName(uiPath), Path.Combine(desktopPack, "ref", "net10.0"), RuntimeEnvironment.GetRuntimeDirectory() })
                foreach (string dll in Directory.GetFiles(folder, "*.dll"))
                    paths.TryAdd(Path.GetFileNameWithoutExtension(dll), dll);
            var context = new MetadataLoadContext(new PathAssemblyResolver(paths.Values));
            ui = context.LoadFromAssemblyPath(uiPath);
            return context;
        }

        /// <summary>The binder a pane's bindings resolve against: its activity's, or its own Binder property's.</summary>
        private static Type BinderOf(Type pane)
        {
            // The attribute is matched by name because types from a MetadataLoadContext are not
            // the runtime's types, so a typeof comparison would never match.
            CustomAttributeData presentation = pane.GetCustomAttributesData().SingleOrDefault(a => a.AttributeType.Name == "ActivityPresentationAttribute");
            if (presentation != null)
            {
                var activity = (Type)presentation.NamedArguments.Single(a => a.MemberName == "Presents").TypedValue.Value;
                // The activity's direct base is taken to be Activity<TAction, TBinder>, and index
                // 1 picks TBinder.
                return activity.BaseType.GetGenericArguments()[1];
            }
            // A pane without the attribute binds against the type of its Binder property; if it
            // has none, it binds against itself.
            return pane.GetProperty("Binder")?.PropertyType ?? pane;
        }

        private static IEnumerable<string> BindingPaths(XElement root)
        {
            foreach (XElement element in root.DescendantsAndSelf())
            {
                // Elements inside anything named ...Template are skipped, because bindings there
                // need not resolve against the pane's binder.
                if (element.AncestorsAndSelf().Any(e => e.Name.LocalName.EndsWith("Template")))
                    continue;
                foreach (XAttribute attribute in element.Attributes())
                {
                    // Only attributes that are wholly one {Binding ...} are read. For example,
                    // "{Binding Path=Folder.Name, Mode=TwoWay}" splits into "Path=Folder.Name" and
                    // "Mode=TwoWay".
                    Match binding = Regex.Match(attribute.Value, @"^\{Binding\s*(.*)\}$");
                    if (!binding.Success)
                        continue;
                    string[] parts = binding.Groups[1].Value.Split(',').Select(p => p.Trim()).ToArray();
                    // A binding with an explicit source does not read the DataContext, so it is
                    // not checked against the binder.
                    if (parts.Any(p => p.StartsWith("ElementName=") || p.StartsWith("Source=") || p.StartsWith("RelativeSource=")))
                        continue;
                    // Path= wins; otherwise the first part without '=' is the positional path. A
                    // bare {Binding} leaves only an empty part, gives null and yields nothing.
                    string path = parts.FirstOrDefault(p => p.StartsWith("Path="))?.Substring(5) ?? parts.FirstOrDefault(p => p.Length > 0 && !p.Contains('='));
                    if (path != null)
                        yield return path.Split('.')[0];
                }
            }
        }

        [Fact]
        public void EveryBindingOfEveryPaneNamesAPropertyOfItsBinder()
        {
            var missing = new List<string>();
            using (LoadContext(out Assembly ui))
            {
                foreach (string file in Directory.GetFiles(Setting("SourceFolder"), "*.xaml", SearchOption.AllDirectories))
                {
                    XElement root = XDocument.Load(file).Root;
                    // Passing true to GetType makes a pane whose x:Class has no type throw and
                    // fail the test.
                    Type pane = ui.GetType(root.Attribute(Xaml + "Class").Value, true);
                    Type binder = BinderOf(pane);
                    foreach (string path in BindingPaths(root))
                        if (binder.GetProperty(path) == null)
                            missing.Add(Path.GetFileName(file) + ": " + path + " on " + binder.Name);
                    // A session control takes the pane's binder as its own: the pane's must derive from it.
                    foreach (XElement control in root.Descendants().Where(e => e.Name.LocalName.StartsWith("Session") && e.Name.LocalName.EndsWith("Control")))
                    {
                        // The control's element name must match a type in the UI.Controls
                        // namespace.
                        Type sessionBinder = BinderOf(ui.GetType("AutoMate.Plugins.File.UI.Controls." + control.Name.LocalName, true));
                        // Both types come from the same load context, so IsAssignableFrom compares
                        // them correctly.
                        if (!sessionBinder.IsAssignableFrom(binder))
                            missing.Add(Path.GetFileName(file) + ": " + binder.Name + " is no " + sessionBinder.Name);
                    }
                }
            }
            Assert.Empty(missing);
        }
    }
}
