using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Term_Project.Tests
{
    /// <summary>
    /// The site that test.sh serves: SITE_URL is its address, SITE_ROOT its web root.
    /// </summary>
    static class Site
    {
        public static readonly string Root = Environment.GetEnvironmentVariable("SITE_ROOT");

        /// <summary>A browser of its own: its cookies keep the ASP.NET session.</summary>
        public static HttpClient Client()
        {
            var handler = new HttpClientHandler { CookieContainer = new CookieContainer() };
            return new HttpClient(handler) { BaseAddress = new Uri(Environment.GetEnvironmentVariable("SITE_URL")) };
        }

        public static string Get(this HttpClient c, string path)
        {
            return c.GetStringAsync(path).Result;
        }

        /// <summary>Posts a form of name, value pairs and gives the page it leads to.</summary>
        public static string Post(this HttpClient c, string path, params string[] fields)
        {
            var form = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < fields.Length; i += 2)
                form.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
            return c.PostAsync(path, new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result;
        }

        /// <summary>Posts a multipart form with a small file in the field named fileField; with no file name the part is empty, as when no file is chosen.</summary>
        public static string PostFile(this HttpClient c, string path, string fileField, string fileName, params string[] fields)
        {
            var form = new MultipartFormDataContent();
            for (int i = 0; i < fields.Length; i += 2)
                form.Add(new StringContent(fields[i + 1]), fields[i]);
            form.Add(new ByteArrayContent(fileName == "" ? new byte[0] : new byte[] { 1, 2, 3 }), fileField, fileName == "" ? "\"\"" : fileName);
            return c.PostAsync(path, form).Result.Content.ReadAsStringAsync().Result;
        }

        /// <summary>Runs SQL on a database of the site with the sqlite3 shell, as the README does, and gives what it prints.</summary>
        public static string Sql(string db, string sql)
        {
            var start = new ProcessStartInfo("sqlite3", Path.Combine(Root, "App_Data", db)) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
            using (var p = Process.Start(start))
            {
                p.StandardInput.Write(sql);
                p.StandardInput.Close();
                string output = p.StandardOutput.ReadToEnd().Trim();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
                return output;
            }
        }

        public static string Find(string page, string pattern)
        {
            return Regex.Match(page, pattern).Groups[1].Value;
        }
    }

    public class SiteTests
    {
        [Fact]
        public void InformationPagesShow()
        {
            var c = Site.Client();
            Assert.Contains("<h1>Term Project</h1>", c.Get("/"));
            Assert.Contains("<h1>About us</h1>", c.Get("/about/about_us"));
            Assert.Contains("<h1>Contact us</h1>", c.Get("/contact/contact_us"));
            Assert.Contains("<h1>Members</h1>", c.Get("/member/member"));
        }

        [Fact]
        public void UploadKeepsImagesAndSkipsOtherFiles()
        {
            var c = Site.Client();
            Assert.Contains("name=\"image\"", c.Get("/upload/upload"));
            c.PostFile("/upload/save", "image", "kept.png");
            c.PostFile("/upload/save", "image", "UPPER.JPG");
            c.PostFile("/upload/save", "image", "skipped.txt");
            Assert.True(File.Exists(Path.Combine(Site.Root, "Files", "kept.png")));
            Assert.True(File.Exists(Path.Combine(Site.Root, "Files", "UPPER.JPG")));
            Assert.False(File.Exists(Path.Combine(Site.Root, "Files", "skipped.txt")));
        }
    }
}
