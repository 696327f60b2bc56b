// Stand-in for the GNU.Gettext runtime library (no package serves it): the members this program
// calls, looking translations up in the program's own GettextResourceSet catalog classes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;

namespace GNU.Gettext
{
    /// <summary>A catalog: subclasses fill Table in ReadResources; a lookup fills it first.</summary>
    public class GettextResourceSet : ResourceSet
    {
        protected GettextResourceSet()
        {
        }

        protected bool TableInitialized { get; set; }

        public virtual string PluralForms
        {
            get { return null; }
        }

        protected override void ReadResources()
        {
        }

        public override string GetString(string name)
        {
            ReadResources();
            return Table == null ? null : Table[name] as string;
        }
    }

    /// <summary>Finds the catalog class named after CurrentUICulture (or its parents).</summary>
    public class GettextResourceManager
    {
        readonly Dictionary<string, GettextResourceSet> sets = new Dictionary<string, GettextResourceSet>();

        public string GetString(string msgid)
        {
            for (CultureInfo culture = CultureInfo.CurrentUICulture; !string.IsNullOrEmpty(culture.Name); culture = culture.Parent)
            {
                GettextResourceSet set = Find(culture.Name);
                if (set != null)
                {
                    string text = set.GetString(msgid);
                    return string.IsNullOrEmpty(text) ? msgid : text;
                }
            }
            return msgid;
        }

        GettextResourceSet Find(string cultureName)
        {
            lock (sets)
            {
                GettextResourceSet set;
                if (!sets.TryGetValue(cultureName, out set))
                {
                    string suffix = "_" + cultureName.Replace('-', '_');
                    Type type = typeof(GettextResourceSet).Assembly.GetTypes().FirstOrDefault(t =>
                        t.IsSubclassOf(typeof(GettextResourceSet)) && t.Name.EndsWith(suffix, StringComparison.OrdinalIgnoreCase));
                    set = type == null ? null : (GettextResourceSet)Activator.CreateInstance(type);
                    sets[cultureName] = set;
                }
                return set;
            }
        }
    }
}
