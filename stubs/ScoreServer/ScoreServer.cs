// Stand-in for the game's score web server: a small HTTP server on 127.0.0.1 that keeps attempts
// and scores in memory and answers the game's pages by the last segment of the path.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

public class ScoreServer
{
    readonly HttpListener listener = new HttpListener();
    readonly List<(string name, int score)> scores = new List<(string name, int score)>();
    int attempts;

    /// <summary>Starts answering on 127.0.0.1 at the port, on a background thread.</summary>
    public ScoreServer(int port)
    {
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public static void Main(string[] args)
    {
        new ScoreServer(int.Parse(args[0]));
        Console.WriteLine("score server on http://127.0.0.1:" + args[0] + "/");
        Thread.Sleep(Timeout.Infinite);
    }

    void Serve()
    {
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            string answer = Answer(context.Request.Url.Segments.Last(), context.Request.QueryString);
            if (answer == null)
            {
                context.Response.StatusCode = 404;
            }
            context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(answer ?? "not found"));
            context.Response.Close();
        }
    }

    /// <summary>The page's answer, or null for a page it does not have or a score it cannot read.</summary>
    string Answer(string page, NameValueCollection query)
    {
        IEnumerable<string> completed = scores.Select(s => s.name).Where(name => name.EndsWith("*"));
        switch (page)
        {
            case "submitattempt.php":
                attempts++;
                return string.Empty;
            case "attemptcounter.php":
                return attempts.ToString();
            case "completioncounter.php":
                return completed.Count().ToString();
            case "completionname.php":
                return completed.FirstOrDefault() ?? string.Empty;
            case "addscore.php":
                if (query["name"] == null || !int.TryParse(query["score"], out int score))
                {
                    return null;
                }
                scores.Add((query["name"], score));
                return string.Empty;
            case "display.php":
                return string.Join("\n", scores.OrderByDescending(s => s.score).Take(10).Select(s => s.name + " " + s.score));
            default:
                return null;
        }
    }
}
