using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Services
{
    /// <summary>
    /// Finds the images, icons and cursors that the registered assemblies hold as WPF resources
    /// (Resources/Images, Resources/Icons, Resources/Cursors; a scheme's own images in a folder of
    /// the scheme's name there). Assemblies registered later are searched first, so a product's
    /// images come before those of this library.
    /// </summary>
    public class ImageService : IImageService
    {
        private static readonly string[] Extensions = { ".png", ".ico", ".cur" };

        private readonly List<Assembly> m_assemblies = new List<Assembly>();
        private readonly Dictionary<Assembly, HashSet<string>> m_resourceNames = new Dictionary<Assembly, HashSet<string>>();
        private readonly Dictionary<string, ImageSource> m_images = new Dictionary<string, ImageSource>();
        private readonly Dictionary<string, NativeCursor> m_cursors = new Dictionary<string, NativeCursor>();
        private readonly Dictionary<CursorType, NativeCursor> m_typeCursors = new Dictionary<CursorType, NativeCursor>();

        public ImageService()
        {
            RegisterAssembly(typeof(ImageService).Assembly);
        }

        public void RegisterAssembly(Assembly assembly)
        {
            if (assembly == null)
            {
                throw new ArgumentNullException(nameof(assembly));
            }
            if (!m_assemblies.Contains(assembly))
            {
                // Newer assemblies go to the front so their resources win. Cached images, cached
                // misses included, are dropped because the new assembly may now answer them;
                // cached cursors are kept.
                m_assemblies.Insert(0, assembly);
                m_images.Clear();
            }
        }

        public ImageSource GetImage(string name)
        {
            return GetImage(name, null);
        }

        public ImageSource GetImage(string name, string schemeName)
        {
            return Find("Images", name, schemeName);
        }

        public ImageSource GetIcon(string name)
        {
            return GetIcon(name, null);
        }

        public ImageSource GetIcon(string name, string schemeName)
        {
            return Find("Icons", name, schemeName) ?? Find("Images", name, schemeName);
        }

        public NativeCursor GetCursor(string name)
        {
            // Misses are cached as null too, so a missing cursor is searched for only once. A null
            // name throws from the dictionary.
            if (m_cursors.TryGetValue(name, out NativeCursor cursor))
            {
                return cursor;
            }
            BitmapSource image = (Find("Cursors", name, null) ?? Find("Images", name, null)) as BitmapSource;
            cursor = image != null ? NativeCursor.Create(image, 1.0) : null;
            m_cursors[name] = cursor;
            return cursor;
        }

        public NativeCursor GetCursor(CursorType cursorType)
        {
            if (!m_typeCursors.TryGetValue(cursorType, out NativeCursor cursor))
            {
                cursor = NativeCursor.Create(cursorType);
                m_typeCursors[cursorType] = cursor;
            }
            return cursor;
        }

        /// <summary>
        /// Marshalled as a one-byte bool for native callers.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool HasImagesForScheme(string key, string schemeName)
        {
            // Only the scheme's own images count here. With a null or empty scheme name there are
            // no candidates, so the answer is false.
            return FindResource("Images", key, schemeName, false) != null || FindResource("Icons", key, schemeName, false) != null;
        }

        /// <summary>
        /// Forgets the images found so far, so that they are looked up again (after a scheme
        /// change).
        /// </summary>
        public void Reset()
        {
            m_images.Clear();
        }

        public void ResetCursors()
        {
            foreach (NativeCursor cursor in m_cursors.Values)
            {
                // An entry is null where no cursor was found.
                cursor?.Dispose();
            }
            m_cursors.Clear();
            foreach (NativeCursor cursor in m_typeCursors.Values)
            {
                cursor?.Dispose();
            }
            m_typeCursors.Clear();
        }

        private ImageSource Find(string folder, string name, string schemeName)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            // A null scheme gives the same key as an empty one, e.g. "Icons|save|", just as
            // FindResource treats both alike.
            string key = folder + "|" + name + "|" + schemeName;
            if (m_images.TryGetValue(key, out ImageSource image))
            {
                return image;
            }
            Tuple<Assembly, string> resource = FindResource(folder, name, schemeName, true);
            if (resource != null)
            {
                BitmapImage bitmap = new BitmapImage();
                bitmap.BeginInit();
                // OnLoad reads the whole image during EndInit so no stream is held; Freeze makes
                // it immutable and usable from any thread.
                bitmap.CacheOption = BitmapCacheOption.OnLoad;
                bitmap.UriSource = new Uri(string.Format("pack://application:,,,/{0};component/{1}", resource.Item1.GetName().Name, resource.Item2), UriKind.Absolute);
                bitmap.EndInit();
                bitmap.Freeze();
                image = bitmap;
            }
            // A miss is stored as null, so it is not searched again until Reset or a new assembly.
            m_images[key] = image;
            return image;
        }

        /// <summary>
        /// The assembly and path of the resource: the scheme's own image first, then, when asked
        /// for, the image of no scheme.
        /// </summary>
        private Tuple<Assembly, string> FindResource(string folder, string name, string schemeName, bool withoutScheme)
        {
            List<string> candidates = new List<string>();
            // Any extension makes the name a full file name, tried as it is: "save" tries .png,
            // .ico and .cur, while "save.png" tries only itself.
            string fileName = Path.HasExtension(name) ? name : null;
            // For each extension the scheme's path comes before the plain one, so a plain .png
            // beats a scheme .ico.
            foreach (string extension in fileName != null ? new[] { string.Empty } : Extensions)
            {
                if (!string.IsNullOrEmpty(schemeName))
                {
                    candidates.Add(("resources/" + folder + "/" + schemeName + "/" + name + extension).ToLowerInvariant());
                }
                if (withoutScheme)
                {
                    candidates.Add(("resources/" + folder + "/" + name + extension).ToLowerInvariant());
                }
            }
            // Assembly order ranks above candidate order, so a newer assembly's plain image beats
            // an older one's scheme image.
            foreach (Assembly assembly in m_assemblies)
            {
                HashSet<string> names = GetResourceNames(assembly);
                foreach (string candidate in candidates)
                {
                    if (names.Contains(candidate))
                    {
                        return Tuple.Create(assembly, candidate);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The paths of the WPF resources of the assembly, as the compiler keeps them: lower case,
        /// with forward slashes.
        /// </summary>
        private HashSet<string> GetResourceNames(Assembly assembly)
        {
            if (m_resourceNames.TryGetValue(assembly, out HashSet<string> names))
            {
                return names;
            }
            names = new HashSet<string>();
            // WPF compiles an assembly's resources into "<name>.g.resources". An assembly without
            // it gets an empty set, which is cached like any other.
            Stream stream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".g.resources");
            if (stream != null)
            {
                using (ResourceReader reader = new ResourceReader(stream))
                {
                    foreach (DictionaryEntry entry in reader)
                    {
                        names.Add((string)entry.Key);
                    }
                }
            }
            m_resourceNames[assembly] = names;
            return names;
        }
    }
}
