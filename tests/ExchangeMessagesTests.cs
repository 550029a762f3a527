/*
 * Integration tests drive the running site over HTTP. Messages seeds the SQLite database, SignIn
 * puts a user with a segment mask into the session, and Submit or Post then send postbacks. The
 * field page holds the last HTML response, and every Post rebuilds its form from it. xUnit makes a
 * new instance for each test, so cookies, typed values and page are never shared between tests.
 * The error log is checked by reading only the text appended after a recorded length.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

/// <summary>
/// Drives ExchangeMessages.aspx on the site that ./start serves, signed in through stubs/Login.aspx,
/// with messages put in its database and the error log and mail folder read back. Each test
/// keeps to segments of its own.
/// </summary>
public class ExchangeMessagesTests
{
    /// <summary>
    /// Goes up four folders from the test output folder to reach the site's root, which holds
    /// App_Data.
    /// </summary>
    static readonly string Root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));
    static readonly string LogPath = Path.Combine(Root, "App_Data/ErrorLog.txt");
    /// <summary>
    /// Each mail sent appears here as a new file, so the e-mail test compares the folder's listings
    /// before and after a send.
    /// </summary>
    static readonly string MailPath = Path.Combine(Root, "run/mail/new");

    /// <summary>
    /// Holds the ASP.NET_SessionId cookie that keeps the signed-in user across requests.
    /// </summary>
    readonly CookieContainer cookies = new CookieContainer();
    readonly HttpClient client;
    /// <summary>
    /// Values re-sent with every later post, the way a browser keeps what was typed into inputs.
    /// </summary>
    readonly Dictionary<string, string> typed = new Dictionary<string, string>();
    string page;

    public ExchangeMessagesTests()
    {
        client = new HttpClient(new HttpClientHandler { CookieContainer = cookies }) { BaseAddress = new Uri("http://127.0.0.1:8080/") };
    }

    [Fact]
    public async Task ListMode_ListsTheMasksSegmentsAndShowsTheChosenOnesMessagesOfTheWindow()
    {
        // The window in this test is 2 hours, which is 120 minutes, so messages 5 and 100 minutes
        // old are shown newest first and the one 170 minutes old is left out.
        Messages(1, "cash", 5, 100, 170);
        Messages(2, "der", 5);
        await SignIn(1 | 2 | 8);
        // The mask 1|2|8 gives exactly these three options, in the order of the segment table.
        Assert.Equal(new[] { "1:NSE CASH", "2:NSE DERIVATIVES", "8:BSE CASH" },
            Regex.Matches(page, "<option value=\"(\\d+)\">([^<]*)<").Select(m => m.Groups[1] + ":" + m.Groups[2]));
        Assert.DoesNotContain("id=\"dvExch\"", page);
        await Submit(1, "2");
        Assert.Equal(new[] { "cash 5", "cash 100" }, Rows(page));
        Assert.Contains("<th scope=\"col\">Message Time</th><th scope=\"col\">Message</th>", page);
    }

    [Fact]
    public async Task NoUser_PageRendersWithAnEmptyList()
    {
        page = await client.GetStringAsync("ExchangeMessages.aspx");
        Assert.Matches("<select name=\"cmbExchange\" id=\"cmbExchange\" tabindex=\"1\">\\s*</select>", page);
    }

    [Fact]
    public async Task HoursNotANumber_ShowsNoRowsAndLogsTheError()
    {
        // The hour value "abc" is not a number, so no rows are shown and the log gets the method
        // name and exception type.
        Messages(16, "mcx", 5);
        await SignIn(16);
        long logLength = LogLength();
        await Submit(16, "abc");
        Assert.Empty(Rows(page));
        Assert.Contains("BindExchangeMessages: System.FormatException", LogSince(logLength));
    }

    [Fact]
    public async Task LinkMode_ShowsTheMasksLinksAndAClickListsThatSegmentsLastHourAcrossPages()
    {
        // The twelve messages from 1 to 12 minutes old fall in the last hour and the one 90
        // minutes old does not. With pages of 10 rows, page one holds 1 to 10 and page two holds
        // 11 and 12.
        Messages(65536, "dgcx", 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 90);
        Messages(8, "bse", 5);
        // Segment 536870912 has no messages, yet it still gets a link.
        await SignIn(8 | 65536 | 536870912);
        page = await client.GetStringAsync("ExchangeMessages.aspx?iFlag=0");
        Assert.Equal(new[] { "lnkBseCash", "lnkDGCXFUT", "lnkNSEOTS" }, Regex.Matches(page, "id=\"(lnk\\w+)\"").Select(m => m.Groups[1].Value));
        Assert.DoesNotContain("id=\"cmbExchange\"", page);
        // Setting __EVENTTARGET to the link's id posts back as a click on that link.
        await Post("__EVENTTARGET", "lnkDGCXFUT");
        Assert.Contains("<span id=\"lblExchMsg\">DGCX</span>", page);
        Assert.Equal(Tags("dgcx", 1, 10), Rows(page));
        // "Page$2" is the pager's argument for the second page.
        await Post("__EVENTTARGET", "FTReportGridUC1$gvReport", "__EVENTARGUMENT", "Page$2");
        Assert.Equal(Tags("dgcx", 11, 12), Rows(page));
    }

    [Fact]
    public async Task LinkMode_GridToolBeforeAnyLinkClickOrALinkClickOnceTheSessionHasEnded_LogsTheErrorAndStillRenders()
    {
        await SignIn(1);
        page = await client.GetStringAsync("ExchangeMessages.aspx?iFlag=0");
        long logLength = LogLength();
        // An image button click is posted as its .x and .y coordinates.
        HttpResponseMessage response = await Post("FTReportGridUC1$imgCSV.x", "1", "FTReportGridUC1$imgCSV.y", "1");
        Assert.Equal("text/html", response.Content.Headers.ContentType.MediaType);
        Assert.Contains("id=\"lnkNseCash\"", page);
        Assert.Contains("BindExchangeMessages: System.NullReferenceException", LogSince(logLength));
        // An expired cookie is no longer sent, so the next request has no session and no user.
        cookies.GetCookies(client.BaseAddress)["ASP.NET_SessionId"].Expired = true;
        logLength = LogLength();
        await Post("__EVENTTARGET", "lnkNseCash");
        Assert.Contains("id=\"lnkNseCash\"", page);
        Assert.Contains("lnkNseCash_Click: System.NullReferenceException", LogSince(logLength));
    }

    [Fact]
    public async Task Paging_PageTwoShowsTheRest()
    {
        await SubmitTwelve(4, "bsed");
        Assert.Equal(Tags("bsed", 1, 10), Rows(page));
        await Post("__EVENTTARGET", "FTReportGridUC1$gvReport", "__EVENTARGUMENT", "Page$2");
        Assert.Equal(Tags("bsed", 11, 12), Rows(page));
    }

    [Fact]
    public async Task Csv_DownloadsEveryRowOfAllPagesAndNothingElse()
    {
        await SubmitTwelve(512, "msec");
        long logLength = LogLength();
        HttpResponseMessage response = await Post("FTReportGridUC1$imgCSV.x", "1", "FTReportGridUC1$imgCSV.y", "1");
        Assert.Equal("ExchangeMessages.csv", response.Content.Headers.ContentDisposition.FileName);
        // Lines end in "\r\n", and TrimEnd drops the final break so no empty last line is left.
        string[] lines = (await response.Content.ReadAsStringAsync()).TrimEnd().Split("\r\n");
        Assert.Equal("\"MsgTime\",\"MsgText\"", lines[0]);
        // Takes the second field with its quotes removed. This holds only while the message texts
        // contain no comma.
        Assert.Equal(Tags("msec", 1, 12), lines.Skip(1).Select(l => l.Split(',')[1].Trim('"')));
        Assert.Equal("", LogSince(logLength));
    }

    [Fact]
    public async Task Email_SendsTheGridToTheAddressTyped_AndNothingWithoutOne()
    {
        await SubmitTwelve(1024, "mse");
        string[] mails = Directory.GetFiles(MailPath);
        long logLength = LogLength();
        // An empty address sends no mail and logs an ArgumentException, and the grid still shows
        // page one.
        await Post("FTReportGridUC1$txtEmail", "", "FTReportGridUC1$btnEmail", "E-mail");
        Assert.Equal(mails, Directory.GetFiles(MailPath));
        Assert.Contains("FTReportGridUC1_gvEmailEvent: System.ArgumentException", LogSince(logLength));
        Assert.Equal(Tags("mse", 1, 10), Rows(page));
        await Post("FTReportGridUC1$txtEmail", "dealer@localhost", "FTReportGridUC1$btnEmail", "E-mail");
        string mail = File.ReadAllText(Directory.GetFiles(MailPath).Except(mails).Single());
        Assert.Contains("To: dealer@localhost", mail);
        Assert.Contains("Subject: Exchange Messages", mail);
        // The mail holds all twelve rows, not only the first page.
        Assert.Equal(Tags("mse", 1, 12), Rows(mail));
    }

    [Fact]
    public async Task PhonesAndTablets_GetNoCsvOrPrintButton()
    {
        await SignIn(1);
        Assert.Contains("id=\"FTReportGridUC1_imgCSV\"", page);
        Assert.Contains("id=\"FTReportGridUC1_imgPrint\"", page);
        // The iPhone agent contains "Mobile". The Android agent lacks it, so that device counts as
        // a tablet.
        foreach (string agent in new[] { "Mozilla/5.0 (iPhone; CPU iPhone OS 17_0 like Mac OS X) Mobile/15E148 Safari/604.1",
                                         "Mozilla/5.0 (Linux; Android 14; SM-X710) AppleWebKit/537.36 Safari/537.36" })
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, "ExchangeMessages.aspx");
            request.Headers.Add("User-Agent", agent);
            string html = await (await client.SendAsync(request)).Content.ReadAsStringAsync();
            Assert.Contains("id=\"btnSubmit\"", html);
            Assert.DoesNotContain("imgCSV", html);
            Assert.DoesNotContain("imgPrint", html);
        }
    }

    /// <summary>
    /// Replaces the segment's messages with one "tag N" for each N minutes ago.
    /// </summary>
    static void Messages(int segment, string tag, params int[] minutesAgo)
    {
        // The sqlite3 .parameter commands bind @seg, @tag and @m. For m = 5, "-5 minutes" sets the
        // time and "tag 5" the text.
        string script = ".parameter set @seg " + segment + "\n.parameter set @tag '" + tag + "'\n"
            + "DELETE FROM ExchangeMessages WHERE SegmentId = @seg;\n"
            + string.Concat(minutesAgo.Select(m => ".parameter set @m " + m + "\nINSERT INTO ExchangeMessages (SegmentId, MsgTime, MsgText) "
                + "VALUES (@seg, datetime('now', -@m || ' minutes'), @tag || ' ' || @m);\n"));
        // The script is fed to the sqlite3 shell on standard input, and closing the input lets the
        // shell finish.
        Process sqlite = Process.Start(new ProcessStartInfo("sqlite3", Path.Combine(Root, "App_Data/ExchangeMessages.db")) { RedirectStandardInput = true });
        sqlite.StandardInput.Write(script);
        sqlite.StandardInput.Close();
        sqlite.WaitForExit();
        Assert.Equal(0, sqlite.ExitCode);
    }

    async Task SignIn(int exchangesAllowed)
    {
        // page becomes this response, which later posts read their form from.
        page = await client.GetStringAsync("stubs/Login.aspx?ExchangesAllowed=" + exchangesAllowed);
    }

    async Task Submit(int segment, string hours)
    {
        typed["cmbExchange"] = segment.ToString();
        typed["txtHrs"] = hours;
        await Post("btnSubmit", "Submit");
    }

    async Task SubmitTwelve(int segment, string tag)
    {
        // Twelve messages from 1 to 12 minutes old, all inside the one-hour window.
        Messages(segment, tag, Enumerable.Range(1, 12).ToArray());
        await SignIn(segment);
        await Submit(segment, "1");
    }

    /// <summary>
    /// Posts the page back as a browser does: its hidden fields, what was typed, and the fields given.
    /// </summary>
    async Task<HttpResponseMessage> Post(params string[] fields)
    {
        // Hidden fields such as the view state are HTML-decoded, because the page encodes their
        // values.
        Dictionary<string, string> form = Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]+\" value=\"([^\"]*)\"")
            .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
        foreach (KeyValuePair<string, string> field in typed) form[field.Key] = field.Value;
        // The fields come as name and value pairs, and they override both the hidden fields and
        // the typed values.
        for (int i = 0; i < fields.Length; i += 2) form[fields[i]] = fields[i + 1];
        string action = WebUtility.HtmlDecode(Regex.Match(page, "<form [^>]*action=\"([^\"]*)\"").Groups[1].Value);
        HttpResponseMessage response = await client.PostAsync(action, new FormUrlEncodedContent(form));
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        // A download such as the CSV leaves page as it was, so the next post still has a form to
        // read.
        if (response.Content.Headers.ContentType.MediaType == "text/html") page = await response.Content.ReadAsStringAsync();
        return response;
    }

    static IEnumerable<string> Rows(string html)
    {
        // A grid row is matched by its first cell starting with a four-digit year, and the second
        // cell is captured.
        return Regex.Matches(html, "<td>\\d{4}-[^<]*</td><td>([^<]*)</td>").Select(m => m.Groups[1].Value);
    }

    static IEnumerable<string> Tags(string tag, int first, int last)
    {
        // For example, Tags("x", 1, 3) gives "x 1", "x 2" and "x 3".
        return Enumerable.Range(first, last - first + 1).Select(i => tag + " " + i);
    }

    static long LogLength()
    {
        return File.Exists(LogPath) ? new FileInfo(LogPath).Length : 0;
    }

    static string LogSince(long length)
    {
        // Returns only the text written since the given length was taken.
        return File.Exists(LogPath) ? File.ReadAllText(LogPath).Substring((int)length) : "";
    }
}
