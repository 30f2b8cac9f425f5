using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace Velmelia.Interop.Persona.Help
{
    /// <summary>
    /// The help pages under a repository root (*.htm and *.html, in any sub-folder). A page is
    /// found by its file name without extension (its topic) or by its title; the titles are what
    /// a search suggests. The viewer shows the repository's base page in a frame named "topic" of
    /// a start page that this class writes to the temporary folder, so a topic or a search can be
    /// opened in that frame.
    /// </summary>
    public class HelpRepository
    {
        private readonly string root;
        private readonly string basePage;
        private Dictionary<string, string> pages;
        private List<string> titles;
        private string startPagePath;

        public HelpRepository(string root, string basePage)
        {
            this.root = root;
            this.basePage = basePage;
        }

        /// <summary>
        /// Writes the start page on the first call; ClearTemporaryFiles deletes it.
        /// </summary>
        public string GetStartPage()
        {
            if (startPagePath == null)
            {
                string baseUrl = new Uri(Path.GetFullPath(Path.Combine(root, basePage))).AbsoluteUri;
                string path = Path.Combine(Path.GetTempPath(), "Help-" + Guid.NewGuid().ToString("N") + ".html");
                File.WriteAllText(path,
                    "<!DOCTYPE html PUBLIC \"-//W3C//DTD HTML 4.01 Frameset//EN\">\n" +
                    "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"></head>\n" +
                    "<frameset rows=\"*\"><frame name=\"topic\" src=\"" + WebUtility.HtmlEncode(baseUrl) + "\"></frameset></html>\n");
                startPagePath = path;
            }
            return new Uri(startPagePath).AbsoluteUri;
        }

        /// <summary>
        /// The url of the page whose topic or title is the keyword, ignoring case; null when no page
        /// has it. A topic wins over a title.
        /// </summary>
        public string GetPageForKeyword(string keyword)
        {
            EnsureIndex();
            string url;
            return pages.TryGetValue(keyword, out url) ? url : null;
        }

        /// <summary>
        /// The page titles that contain the text, ignoring case, in alphabetical order.
        /// </summary>
        public ArrayList GetSuggestions(string text)
        {
            EnsureIndex();
            ArrayList suggestions = new ArrayList();
            foreach (string title in titles)
            {
                if (title.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    suggestions.Add(title);
            }
            return suggestions;
        }

        public void ClearTemporaryFiles()
        {
            if (startPagePath != null)
            {
                try
                {
                    File.Delete(startPagePath);
                }
                catch (IOException)
                {
                    // Still open in the browser: the temporary folder's own clean-up takes it.
                }
                startPagePath = null;
            }
        }

        private static readonly Regex TitlePattern = new Regex("<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>
        /// Read once. A root that does not exist gives an empty repository.
        /// </summary>
        private void EnsureIndex()
        {
            if (pages != null)
                return;

            pages = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);
            titles = new List<string>();
            if (!Directory.Exists(root))
                return;

            List<string> files = new List<string>();
            foreach (string file in Directory.EnumerateFiles(root, "*.htm*", SearchOption.AllDirectories))
            {
                string extension = Path.GetExtension(file);
                if (extension.Equals(".htm", StringComparison.OrdinalIgnoreCase) || extension.Equals(".html", StringComparison.OrdinalIgnoreCase))
                    files.Add(file);
            }
            files.Sort(StringComparer.Ordinal);

            Dictionary<string, string> titled = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);
            foreach (string file in files)
            {
                string url = new Uri(Path.GetFullPath(file)).AbsoluteUri;
                string topic = Path.GetFileNameWithoutExtension(file);
                if (!pages.ContainsKey(topic))
                    pages.Add(topic, url);

                Match match = TitlePattern.Match(File.ReadAllText(file));
                if (match.Success)
                {
                    string title = Regex.Replace(WebUtility.HtmlDecode(match.Groups[1].Value), "\\s+", " ").Trim();
                    if (title.Length > 0 && !titled.ContainsKey(title))
                        titled.Add(title, url);
                }
            }

            foreach (KeyValuePair<string, string> title in titled)
            {
                if (!pages.ContainsKey(title.Key))
                    pages.Add(title.Key, title.Value);
                titles.Add(title.Key);
            }
            titles.Sort(StringComparer.CurrentCultureIgnoreCase);
        }
    }
}
