using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using AngleSharp.Dom;
using AngleSharp.Html.Parser;
using Microsoft.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the site over HTTP as a browser does: one cookie session, the page's form kept as the
/// browser would send it (inputs, selected options, __VIEWSTATE, __EVENTVALIDATION), postbacks
/// with __EVENTTARGET and image-button clicks as name.x/name.y. scripts/test sets SITE_PORT and DB.
/// </summary>
public class Browser
{
    static readonly string Site = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("SITE_PORT") ?? "8080") + "/";
    readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(Site), Timeout = TimeSpan.FromMinutes(3) };
    readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
    readonly Dictionary<string, (string Name, byte[] Data)> files = new Dictionary<string, (string, byte[])>();
    public IDocument Page { get; private set; }
    public Uri Url { get; private set; }

    public void Get(string path) => Send(new HttpRequestMessage(HttpMethod.Get, path));

    /// <summary>Opens HomeJobSeeker.aspx and signs in with the e-mail, landing on candidateupdate.aspx.</summary>
    public void SignIn(string email)
    {
        Get("HomeJobSeeker.aspx");
        Set("txtEmail", email);
        Submit("btnLogin");
    }

    /// <summary>Sets a text box, hidden field or single-choice list (a radio list takes the value of its choice).</summary>
    public void Set(string name, string value) => Set(name, new[] { value });

    /// <summary>Sets every chosen value of a field; none unticks a check box or empties a list box.</summary>
    public void Set(string name, string[] values)
    {
        fields.RemoveAll(f => f.Key == name);
        fields.AddRange(values.Select(v => new KeyValuePair<string, string>(name, v)));
    }

    public void Attach(string name, string fileName, byte[] data) => files[name] = (fileName, data);

    /// <summary>A postback raised by an AutoPostBack control or a link button.</summary>
    public void PostBack(string target, string argument = "") => Post(target, argument, null);

    /// <summary>A click on an image button.</summary>
    public void Click(string imageButton) => Post("", "", new[] { (imageButton + ".x", "5"), (imageButton + ".y", "5") });

    /// <summary>A click on a submit button.</summary>
    public void Submit(string button) => Post("", "", new[] { (button, Value(button) ?? button) });

    void Post(string target, string argument, (string, string)[] extra)
    {
        var form = fields.Where(f => f.Key != "__EVENTTARGET" && f.Key != "__EVENTARGUMENT").ToList();
        form.Add(new KeyValuePair<string, string>("__EVENTTARGET", target));
        form.Add(new KeyValuePair<string, string>("__EVENTARGUMENT", argument));
        form.AddRange((extra ?? new (string, string)[0]).Select(x => new KeyValuePair<string, string>(x.Item1, x.Item2)));
        HttpContent content;
        if (Page.QuerySelector("form[enctype='multipart/form-data']") != null)
        {
            var multi = new MultipartFormDataContent();
            foreach (var f in form) multi.Add(new StringContent(f.Value), f.Key);
            foreach (var input in Page.QuerySelectorAll("input[type=file]"))
            {
                string name = input.GetAttribute("name");
                var file = files.TryGetValue(name, out var x) ? x : ("", new byte[0]);
                // Set by hand: Add(content, name, fileName) refuses the empty file name a browser sends with no file chosen.
                var part = new ByteArrayContent(file.Item2);
                part.Headers.ContentDisposition = new System.Net.Http.Headers.ContentDispositionHeaderValue("form-data") { Name = $"\"{name}\"", FileName = $"\"{file.Item1}\"" };
                multi.Add(part);
            }
            content = multi;
        }
        else
        {
            content = new FormUrlEncodedContent(form);
        }
        files.Clear();
        string action = Page.QuerySelector("form")?.GetAttribute("action") ?? Url.AbsolutePath;
        Send(new HttpRequestMessage(HttpMethod.Post, new Uri(Url, action)) { Content = content });
    }

    void Send(HttpRequestMessage request)
    {
        var response = http.Send(request);
        Url = response.RequestMessage.RequestUri;
        string html = response.Content.ReadAsStringAsync().Result;
        Page = new HtmlParser().ParseDocument(html);
        Assert.True(response.IsSuccessStatusCode, Url + " answered " + (int)response.StatusCode + ": " + Page.Title + "\n" + Page.Body?.TextContent);
        fields.Clear();
        foreach (var e in Page.QuerySelectorAll("form input[name], form select[name], form textarea[name]"))
        {
            string name = e.GetAttribute("name"), type = (e.GetAttribute("type") ?? "").ToLower();
            if (e.HasAttribute("disabled") || type == "submit" || type == "image" || type == "file") continue;
            if ((type == "checkbox" || type == "radio") && !e.HasAttribute("checked")) continue;
            if (e.LocalName == "select")
            {
                var options = e.QuerySelectorAll("option");
                var chosen = options.Where(o => o.HasAttribute("selected")).ToList();
                if (chosen.Count == 0 && !e.HasAttribute("multiple") && options.Length > 0) chosen.Add(options[0]);
                foreach (var o in chosen) fields.Add(new KeyValuePair<string, string>(name, o.GetAttribute("value") ?? o.TextContent));
            }
            else
            {
                fields.Add(new KeyValuePair<string, string>(name, e.LocalName == "textarea" ? e.TextContent : e.GetAttribute("value") ?? (type == "checkbox" || type == "radio" ? "on" : "")));
            }
        }
    }

    /// <summary>What the form would send for the field (the first value), or null.</summary>
    public string Value(string name) => fields.Where(f => f.Key == name).Select(f => f.Value).FirstOrDefault();

    public string[] Values(string name) => fields.Where(f => f.Key == name).Select(f => f.Value).ToArray();

    /// <summary>The option values of a list.</summary>
    public string[] Options(string name) => Page.QuerySelectorAll($"select[name='{name}'] option").Select(o => o.GetAttribute("value")).ToArray();

    /// <summary>The text shown by the element with that id, or null when it is not rendered.</summary>
    public string Text(string id) => Page.GetElementById(id)?.TextContent.Trim();

    /// <summary>The rows of a grid, each as its cells' texts (text box values in edit mode), header row left out.</summary>
    public List<string[]> Grid(string id) => Page.GetElementById(id)?.QuerySelectorAll("tr").Skip(1)
        .Select(r => r.QuerySelectorAll("td").Select(c => c.QuerySelector("input[type=text]")?.GetAttribute("value") ?? c.TextContent.Trim()).ToArray()).ToList()
        ?? new List<string[]>();

    /// <summary>Clicks the link or button of a grid row whose text is given (Edit, Delete, Update, Cancel).</summary>
    public void GridCommand(string grid, int row, string text)
    {
        var cells = Page.GetElementById(grid).QuerySelectorAll("tr").Skip(1).ElementAt(row);
        var link = cells.QuerySelectorAll("a, input[type=submit], input[type=button]").First(a => a.TextContent.Trim() == text || a.GetAttribute("value") == text);
        string[] call = (link.GetAttribute("href") ?? link.GetAttribute("onclick") ?? "").Split('\'', '"');
        if (link.LocalName == "a") PostBack(call[1], call.Length > 3 ? call[3] : "");
        else Submit(link.GetAttribute("name"));
    }

    /// <summary>The text boxes of the grid row in edit mode, by their order.</summary>
    public string[] GridInputs(string grid) => Page.GetElementById(grid).QuerySelectorAll("input[type=text]").Select(i => i.GetAttribute("name")).ToArray();

    /// <summary>Rows of a query on the stand-in's database file, each as its columns' texts.</summary>
    public static List<string[]> Db(string sql, params (string, object)[] args)
    {
        using var con = new SqliteConnection("Data Source=" + Environment.GetEnvironmentVariable("DB"));
        con.Open();
        var cmd = con.CreateCommand();
        cmd.CommandText = sql;
        foreach (var a in args) cmd.Parameters.AddWithValue(a.Item1, a.Item2);
        using var r = cmd.ExecuteReader();
        var rows = new List<string[]>();
        while (r.Read()) rows.Add(Enumerable.Range(0, r.FieldCount).Select(i => r.IsDBNull(i) ? null : Convert.ToString(r.GetValue(i))).ToArray());
        return rows;
    }
}
