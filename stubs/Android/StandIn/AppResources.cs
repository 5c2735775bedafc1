// Stand-in for the Android resource system (aapt's compiled tables): ids matched by name through the app's Resource class, values read from the app's Resources/*.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;

namespace Android.StandIn
{
    /// <summary>The app's resources: id int ↔ (kind, name), and the XML values, layouts and menus.</summary>
    public static class AppResources
    {
        public static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        static readonly Dictionary<string, string> KindClass = new Dictionary<string, string>
        {
            ["anim"] = "Animation", ["animator"] = "Animator", ["array"] = "Array", ["attr"] = "Attribute", ["bool"] = "Boolean",
            ["color"] = "Color", ["dimen"] = "Dimension", ["drawable"] = "Drawable", ["id"] = "Id", ["integer"] = "Integer",
            ["layout"] = "Layout", ["menu"] = "Menu", ["mipmap"] = "Mipmap", ["raw"] = "Raw", ["string"] = "String",
            ["style"] = "Style", ["xml"] = "Xml", ["plurals"] = "Plurals",
        };

        static readonly Dictionary<(string kind, string name), int> _ids = new Dictionary<(string, string), int>();
        static readonly Dictionary<int, (string kind, string name)> _names = new Dictionary<int, (string, string)>();
        /// <summary>
        /// Ids for names that the Resource class lacks are counted up from this value. In Android
        /// every id comes from the build's generated table, so these have no counterpart there.
        /// </summary>
        static int _next = 0x7f500000;
        static string _dir;
        static readonly Dictionary<string, string> _strings = new Dictionary<string, string>();
        static readonly Dictionary<string, List<string>> _arrays = new Dictionary<string, List<string>>();
        static readonly Dictionary<string, string> _values = new Dictionary<string, string>(); // "bool/x", "color/x", "integer/x"

        public static Type ResourceClass { get; private set; }
        public static string PackageName { get; private set; } = "app";
        public static string VersionName { get; private set; } = "1.0";
        public static int VersionCode { get; private set; } = 1;

        /// <summary>Loads the Resource class of the app assembly and the XML under baseDir (Resources/, Properties/AndroidManifest.xml).</summary>
        public static void Load(Assembly app, string baseDir)
        {
            _ids.Clear(); _names.Clear(); _strings.Clear(); _arrays.Clear(); _values.Clear();
            _dir = baseDir;
            ResourceClass = FindResourceClass(app);
            if (ResourceClass != null)
                foreach (var nested in ResourceClass.GetNestedTypes())
                {
                    var kind = KindClass.FirstOrDefault(k => k.Value == nested.Name).Key ?? nested.Name.ToLowerInvariant();
                    foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                    {
                        var value = (int)f.GetValue(null);
                        _ids[(kind, f.Name)] = value;
                        _names.TryAdd(value, (kind, f.Name));
                    }
                }
            var manifest = Path.Combine(baseDir, "Properties", "AndroidManifest.xml");
            if (File.Exists(manifest))
            {
                var root = XDocument.Load(manifest).Root;
                PackageName = (string)root.Attribute("package") ?? PackageName;
                VersionName = (string)root.Attribute(AndroidNs + "versionName") ?? VersionName;
                if (int.TryParse((string)root.Attribute(AndroidNs + "versionCode"), out var code)) VersionCode = code;
            }
            var values = Path.Combine(baseDir, "Resources", "values");
            if (Directory.Exists(values))
                foreach (var file in Directory.GetFiles(values, "*.xml").OrderBy(f => f))
                    foreach (var e in XDocument.Load(file, LoadOptions.PreserveWhitespace).Root.Elements())
                    {
                        var name = (string)e.Attribute("name");
                        if (name == null) continue;
                        switch (e.Name.LocalName)
                        {
                            case "string": _strings[name] = StringValue(e); break;
                            case "string-array": case "integer-array": case "array":
                                _arrays[name] = e.Elements("item").Select(StringValue).ToList(); break;
                            case "item": if ((string)e.Attribute("type") == "id") Id("id", name); else _values[e.Attribute("type") + "/" + name] = e.Value.Trim(); break;
                            default: _values[e.Name.LocalName + "/" + name] = e.Value.Trim(); break;
                        }
                    }
        }

        static Type FindResourceClass(Assembly app)
        {
            if (app == null) return null;
            Type[] types;
            try { types = app.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            return types.FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
        }

        /// <summary>Android's reading of a string resource: quotes group, escapes resolved, blanks collapsed, markup dropped.</summary>
        static string StringValue(XElement e)
        {
            var raw = string.Concat(e.Nodes().Select(n => n is XText t ? t.Value : n is XElement x ? x.Value : "")).Trim();
            var sb = new StringBuilder();
            bool quoted = false, space = false;
            for (int i = 0; i < raw.Length; i++)
            {
                char c = raw[i];
                if (c == '\\' && i + 1 < raw.Length)
                {
                    char n = raw[++i];
                    sb.Append(n == 'n' ? '\n' : n == 't' ? '\t' : n == 'u' && i + 4 < raw.Length ? (char)Convert.ToInt32(raw.Substring(i + 1, 4), 16) : n);
                    if (n == 'u') i += 4;
                    space = false;
                }
                else if (c == '"') quoted = !quoted;
                else if (!quoted && char.IsWhiteSpace(c)) { if (!space) sb.Append(' '); space = true; }
                else { sb.Append(c); space = false; }
            }
            return sb.ToString(); // blanks kept only where quoted or escaped
        }

        /// <summary>The id of a resource by kind ("string", "id", …) and name; made up (kept stable) for names the Resource class lacks.</summary>
        public static int Id(string kind, string name)
        {
            if (_ids.TryGetValue((kind, name), out var id)) return id;
            var match = _ids.Keys.FirstOrDefault(k => k.kind == kind && string.Equals(k.name, name, StringComparison.OrdinalIgnoreCase));
            if (match.name != null) return _ids[match];
            id = _next++;
            _ids[(kind, name)] = id;
            _names[id] = (kind, name);
            return id;
        }

        /// <summary>The id of a name only if it exists (Resource class field, XML value or file); 0 otherwise, as Resources.GetIdentifier.</summary>
        public static int Find(string kind, string name)
        {
            if (_ids.TryGetValue((kind, name), out var id)) return id;
            // The fallback here matches names case-insensitively. Android's
            // Resources.GetIdentifier treats resource names as case-sensitive and returns 0 when
            // the case differs.
            var match = _ids.Keys.FirstOrDefault(k => k.kind == kind && string.Equals(k.name, name, StringComparison.OrdinalIgnoreCase));
            if (match.name != null) return _ids[match];
            // Any drawable or mipmap name gets an id here. Android's GetIdentifier returns 0 for a
            // drawable that does not exist.
            bool exists = kind switch
            {
                "string" => _strings.ContainsKey(name),
                "array" => _arrays.ContainsKey(name),
                "layout" or "menu" => FilePath(kind, name) != null,
                "drawable" or "mipmap" => true, // drawables have no files here: every name is a placeholder
                _ => _values.ContainsKey(kind + "/" + name),
            };
            return exists ? Id(kind, name) : 0;
        }

        public static (string kind, string name) Name(int id) => _names.TryGetValue(id, out var n) ? n : (null, null);

        public static (string kind, string name) NameOrThrow(int id)
        {
            var n = Name(id);
            if (n.name == null) throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
            return n;
        }

        /// <summary>"@string/x", "@+id/x", "string/x", "pkg:string/x" → (kind, name); null when not a reference.</summary>
        public static (string kind, string name)? ParseRef(string text, string defaultKind = null)
        {
            if (string.IsNullOrEmpty(text)) return null;
            var s = text.Trim();
            bool at = s.StartsWith("@") || s.StartsWith("?");
            if (at) s = s.Substring(1);
            if (s.StartsWith("+")) s = s.Substring(1);
            var colon = s.IndexOf(':');
            if (colon >= 0 && (s.IndexOf('/') < 0 || colon < s.IndexOf('/'))) s = s.Substring(colon + 1);
            var slash = s.IndexOf('/');
            if (slash > 0) return (s.Substring(0, slash), s.Substring(slash + 1));
            if (at || defaultKind == null) return null;
            return (defaultKind, s);
        }

        public static int RefId(string text)
        {
            var r = ParseRef(text);
            return r == null || !text.TrimStart().StartsWith("@") ? 0 : Id(r.Value.kind, r.Value.name);
        }

        public static string GetString(int id)
        {
            var (kind, name) = NameOrThrow(id);
            if (_strings.TryGetValue(name, out var s)) return s;
            // Android's GetString throws Resources.NotFoundException for a string id that has no
            // value. This stub throws only when the id is not of the string kind.
            if (kind == "string") return name; // a string the XML lacks shows as its name
            throw new Android.Content.Res.Resources.NotFoundException("String resource ID #0x" + id.ToString("x"));
        }

        /// <summary>Resolves "@string/x" (and @bool, @integer, @color) to its value; other text is returned as is.</summary>
        public static string Resolve(string text)
        {
            if (text == null || !text.StartsWith("@")) return text?.Replace("\\n", "\n").Replace("\\'", "'");
            var r = ParseRef(text);
            if (r == null) return text;
            if (r.Value.kind == "string") return _strings.TryGetValue(r.Value.name, out var s) ? s : r.Value.name;
            return _values.TryGetValue(r.Value.kind + "/" + r.Value.name, out var v) ? Resolve(v) : text;
        }

        public static string Value(int id)
        {
            var (kind, name) = NameOrThrow(id);
            if (_values.TryGetValue(kind + "/" + name, out var v)) return Resolve(v);
            throw new Android.Content.Res.Resources.NotFoundException(kind + " resource ID #0x" + id.ToString("x"));
        }

        public static List<string> Array(int id)
        {
            var (kind, name) = NameOrThrow(id);
            if (_arrays.TryGetValue(name, out var items)) return items;
            throw new Android.Content.Res.Resources.NotFoundException("Array resource ID #0x" + id.ToString("x"));
        }

        static string FilePath(string folder, string name)
        {
            var dir = Path.Combine(_dir ?? AppContext.BaseDirectory, "Resources", folder);
            if (!Directory.Exists(dir)) return null;
            return Directory.GetFiles(dir, "*.xml").FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase));
        }

        public static XElement Xml(string folder, int id)
        {
            var (kind, name) = NameOrThrow(id);
            var path = FilePath(folder, name) ?? throw new Android.Content.Res.Resources.NotFoundException(folder + "/" + name);
            return XDocument.Load(path).Root;
        }
    }
}
